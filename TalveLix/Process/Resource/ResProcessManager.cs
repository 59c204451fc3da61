/*
 * Wraps teacher-resource API calls and local file handling behind one shared manager, and runs a
 * background worker that preloads images for queued lesson pages. The list, search, favorite, top
 * and delete methods forward to TeacherApi.Instance and turn any thrown exception into a
 * ProcessResult with Code Fail and the exception text. The PDF and image methods download a file
 * when its local copy is missing, then decode or load it into LessonImgMeta entries.
 * StartDownloadMetaImage adds jobs under downloadLocker to a queue that excuteImageDownload polls;
 * the worker loads each meta's image, records its size and state, and posts a "ResDownLoadState"
 * UI message per meta.
 */
using KS3;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using TalveLix.Api;
using ProcessResult = YxFudao_PC.Model.ProcessResult;
using TalveLix.Component;
using TalveLix.Http;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using TalveLix.Util;
using YxFudao_PC.UtilityHelper;

namespace TalveLix.Process.Resource
{
    public class ResProcessManager : IDisposable
    {
        /// <summary>
        /// One queued preload job: a caller-chosen key, its progress state and the metas whose
        /// images the worker loads in list order.
        /// </summary>
        class downloadKeys
        {
            public string key;
            public int state;//0 待下载  1下载中 2结束
            public List<LessonImgMeta> metas;
        }

        private static ResProcessManager instance = null;
        private bool resetDownloader = false;

        /// <summary>
        /// Created lazily on first access, and because the constructor starts a worker thread, the
        /// first read of this property also starts preloading. Dispose sets the field back to null,
        /// so the next read builds a new manager.
        /// </summary>
        public static ResProcessManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ResProcessManager();
                }

                return instance;
            }
        }

        private object docLocker = new object();
        private object imageLocker = new object();
        private object markLocker = new object();
        /// <summary>
        /// Guards downloadImageQueue and downloadThreads; the worker holds it only while picking or
        /// removing a job, so image loading itself runs outside the lock.
        /// </summary>
        private object downloadLocker = new object();
        List<downloadKeys> downloadImageQueue = new List<downloadKeys>();
        List<Thread> downloadThreads = new List<Thread>();
        CancellationTokenSource endflag = new CancellationTokenSource();
        public ResProcessManager()
        {
            // Every manager begins with exactly one worker polling the queue.
            StartLoopImageDownloader(1);
        }

        /// <summary>
        /// Stops the preload workers and clears the shared reference. The next Instance access
        /// builds a new manager, which starts another worker.
        /// </summary>
        public void Dispose()
        {
            // Abort raises ThreadAbortException in each worker, which excuteImageDownload catches
            // to leave its loop; queued jobs stay in the list.
            lock (downloadLocker)
            {
                for (int i = 0; i < downloadThreads.Count; i++)
                {
                    downloadThreads[i].Abort();
                }
                downloadThreads.Clear();
            }
            instance = null;
        }

        /// <summary>
        /// Only a thrown exception becomes Fail here, with its text as Message; a failure the API
        /// reports itself is returned as the API built it. Passes false as the second argument, as
        /// GetImageList does.
        /// </summary>
        public ProcessResult GetDocList(int count, int start = 0,string search = "")
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetResouceList(ResourceType.DOCUMENT, false, start, count, search);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        public ProcessResult GetImageList(int count, int start = 0, string search = "")
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetResouceList(ResourceType.PICTURE, false, start, count, search);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Uses ResourceType.NONE with the second argument true, unlike the document and picture
        /// lists; GetMarkList2 does the same through GetResouceList2.
        /// </summary>
        public ProcessResult GetMarkList(int count, int start = 0, string search = "")
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetResouceList(ResourceType.NONE, true, start, count, search);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        public ProcessResult GetMarkList2(int count, int start = 0, string search = "")
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetResouceList2(ResourceType.NONE, true, start, count, search);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// The API receives studentname before search, in a different order from this method's own
        /// parameters.
        /// </summary>
        public ProcessResult GetOnlineJiangyi(int count, int start = 0, string search = "",string studentname="")
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetOnlineCourseWaresList(start, count, studentname,search);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }
        public ProcessResult GetOnlineJiangyiOnTimeTableId(string timetableid)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetOnlineCourseWaresByTimeTableId(timetableid);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }
        public ProcessResult GetResourceSearch(string search,int count,int start)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetResourceSearch(search, start, count);
                // On success AttachData holds a ResourceSearch wrapper, which is replaced by its
                // resources member so callers receive the items directly. Any other AttachData
                // type makes the cast throw, which ends as a Fail result.
                if(result.Code == ResultCode.Sucess)
                {
                    ResourceSearch resourceSearch = (ResourceSearch)result.AttachData;
                    result.AttachData = resourceSearch.resources;
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }


        public ProcessResult ChangeMarkState(ResItemData res)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                // Image and File items carry a TeacherResource. Every other mode carries a
                // Courseware. A mismatched object makes the cast null, and the resulting exception
                // becomes a Fail result.
                if (res.resMode == ResouceMode.Image || res.resMode == ResouceMode.File)
                {
                    // resouce tab
                    TeacherResource tch = res.realResObj as TeacherResource;
                    // The server is sent the inverted flag, and the local object is flipped only
                    // after success, so the cached flag follows the server and a failed call
                    // leaves it unchanged.
                    result = TeacherApi.Instance.EditFavoriteStatus(tch, !tch.isFavorite);
                    if (result.Code == ResultCode.Sucess)
                    {
                        tch.isFavorite = !tch.isFavorite;
                    }
                }
                else
                {
                    // lesson tab
                    Courseware courseware = res.realResObj as Courseware;
                    result = TeacherApi.Instance.ChangeJianyiFavriteStatus(res.id, !courseware.isFavorite);
                    if (result.Code == ResultCode.Sucess)
                    {
                        courseware.isFavorite = !courseware.isFavorite;
                    }
                }
            }
            catch (System.Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        public ProcessResult ChangeTopState(ResItemData res, bool isFavoritePage = false,bool isStudentPage = false)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                if (res.resMode == ResouceMode.Image || res.resMode == ResouceMode.File)
                {
                    TeacherResource tch = res.realResObj as TeacherResource;
                    // Same flip-after-success rule as ChangeMarkState; isFavoritePage is passed to
                    // the API as given.
                    result = TeacherApi.Instance.ChangeResTopStatus(res.id, !tch.isTop, isFavoritePage);
                    if (result.Code == ResultCode.Sucess)
                    {
                        tch.isTop = !tch.isTop;
                    }
                    else
                    {
                        // Any non-success code from the API is narrowed to Fail, while the API's
                        // Message is kept.
                        result.Code = ResultCode.Fail;
                    }
                }
                else
                {
                    Courseware courseware = res.realResObj as Courseware;
                    // Only the courseware branch passes isStudentPage on; image and file items
                    // ignore it.
                    result = TeacherApi.Instance.ChangeJiangyiTopStatus(res.id, !courseware.isTop, isFavoritePage,isStudentPage);
                    if (result.Code == ResultCode.Sucess)
                    {
                        courseware.isTop = !courseware.isTop;
                    }
                    else
                    {
                        result.Code = ResultCode.Fail;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        public ProcessResult DeleteResItem(ResItemData res)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                if (res.resMode == ResouceMode.Image || res.resMode == ResouceMode.File)
                {
                    // Image and file items go to DeleteRes, every other mode to DeleteKejianRes,
                    // both by res.id; no local object is changed here.
                    result = TeacherApi.Instance.DeleteRes(res.id);
                }
                else
                {
                    result = TeacherApi.Instance.DeleteKejianRes(res.id);    
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        public ProcessResult GetOnlineJiangyiDetail(Courseware CurCourseware, string savedir)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                result = TeacherApi.Instance.GetImageMetaListFromCourseware(CurCourseware, savedir);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        public ProcessResult GetPdfDetail(TeacherResource info, string savedir)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                // A PDF already at localSaveFullPath is reused; otherwise it is downloaded there,
                // creating the parent folder first.
                if (!File.Exists(info.localSaveFullPath))
                {
                    // download 
                    DirectoryInfo parent = Directory.GetParent(info.localSaveFullPath);
                    if (!parent.Exists)
                    {
                        parent.Create();
                    }

                    System.Net.WebClient webclient = new System.Net.WebClient();
                    webclient.DownloadFile(info.url, info.localSaveFullPath);
                }

                // Everything below works inside savedir, which is emptied first when it exists so
                // pages from an earlier document do not mix into this listing. If the file is
                // still absent, the result is Fail with "资源已损坏" (resource damaged).
                if (File.Exists(info.localSaveFullPath))
                {
                    // checkfoler
                    if (!Directory.Exists(savedir))
                    {
                        Directory.CreateDirectory(savedir);
                    }
                    else
                    {
                        //delete old files
                        FileHelper.DeleteDir(savedir, false);
                    }

                    if (!Directory.Exists(savedir + "//pdf"))
                    {
                        Directory.CreateDirectory(savedir + "//pdf");
                    }

                    // copy file to savedir
                    string dist1 = savedir + "//" + "pdf//source.pdf";
                    // The source is copied into savedir/pdf and decoded from there; overwrite true
                    // replaces an older copy.
                    File.Copy(info.localSaveFullPath, dist1, true);

                    // pdf decode to jpg
                    List<LessonImgMeta> metas = new List<LessonImgMeta>();
                    // On success the pages are expected as numbered jpg files in savedir; a false
                    // return gives the same "资源已损坏" failure.
                    bool success = MuPdfHelper.DecodePdfToJpg(dist1, savedir);
                    if (success)
                    {
                        List<string> jpgfiles = FileHelper.GetAllFilesInDir(savedir, false);
                        jpgfiles.RemoveAll(p => { return !p.EndsWith("jpg"); });
                        // Sorts pages numerically rather than as strings: with savedir "C:\d",
                        // "C:\d\10.jpg" reduces to "10" and "C:\d\2.jpg" to "2", so page 2 comes
                        // before page 10. A file name that is not a plain number makes int.Parse
                        // throw, and the whole call returns Fail.
                        jpgfiles.Sort((p1, p2) =>
                        {
                            int num1 = int.Parse(p1.Replace(savedir, "").Replace(".jpg", "").Replace("\\", "").Replace("/", ""));
                            int num2 = int.Parse(p2.Replace(savedir, "").Replace(".jpg", "").Replace("\\", "").Replace("/", ""));
                            return num1.CompareTo(num2);
                        });
                        for (int i = 0; i < jpgfiles.Count; i++)
                        {
                            LessonImgMeta meta = new LessonImgMeta();
                            // Ids follow "resourceId_pageIndex" with a zero-based index, while the
                            // title "第{n}页" (page n) counts from one: index 0 is titled 第1页.
                            meta.id = string.Format("{0}_{1}", info.id, i);
                            meta.m_eImgType = LessonImgType.PdfImg;
                            meta.ShowTitle = string.Format("第{0}页", i + 1);
                            meta.m_sUrl = "";
                            meta.pageindex = i;
                            meta.m_sLocalSaveFullPath = jpgfiles[i];

                            // State 2 is the value the worker sets after a successful load, so the
                            // page counts as ready without being queued.
                            meta.CacheimageState = 2;
                            metas.Add(meta);

                            string dir = Path.GetDirectoryName(jpgfiles[i]);
                            string file = Path.GetFileName(jpgfiles[i]);
                            // A compressed copy is written to a compress subfolder next to the
                            // page and loaded as the cached bitmap; if compression fails, the
                            // original page file is loaded instead.
                            string dist2 = Path.Combine(dir,"compress", file);
                            if(!Directory.Exists(Path.GetDirectoryName(dist2)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(dist2));
                            }
                            bool isOk = ImageHelper.LosslessCompressImage(jpgfiles[i], dist2, 80, 0.15);
                            if (isOk)
                            {
                                meta.CacheImage = new Bitmap(dist2);
                            }
                            else
                            {
                                meta.CacheImage = ImageHelper.GetImageFromLocalFile(jpgfiles[i]);
                            }
                        }
                        result.AttachData = metas;
                    }
                    else
                    {
                        result.Code = ResultCode.Fail;
                        result.Message = "资源已损坏";
                    }
                }
                else
                {
                    result.Code = ResultCode.Fail;
                    result.Message = "资源已损坏";
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 新方案  加载撑临时文件解码内存不够问题
        /// </summary>
        public ProcessResult GetPdfDetailV2(TeacherResource info, string savedir)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                if (!File.Exists(info.localSaveFullPath))
                {
                    // download 
                    DirectoryInfo parent = Directory.GetParent(info.localSaveFullPath);
                    if (!parent.Exists)
                    {
                        parent.Create();
                    }

                    System.Net.WebClient webclient = new System.Net.WebClient();
                    webclient.DownloadFile(info.url, info.localSaveFullPath);
                }

                if (File.Exists(info.localSaveFullPath))
                {
                    // checkfoler
                    if (!Directory.Exists(savedir))
                    {
                        Directory.CreateDirectory(savedir);
                    }
                    else
                    {
                        //delete old files
                        FileHelper.DeleteDir(savedir, false);
                    }

                    if (!Directory.Exists(savedir + "//pdf"))
                    {
                        Directory.CreateDirectory(savedir + "//pdf");
                    }

                    // copy file to savedir
                    string dist1 = savedir + "//" + "pdf//source.pdf";
                    File.Copy(info.localSaveFullPath, dist1, true);

                    // pdf decode to jpg
                    List<LessonImgMeta> metas = new List<LessonImgMeta>();
                    bool success = MuPdfHelper.DecodePdfToJpg(dist1, savedir);
                    if (success)
                    {
                        List<string> jpgfiles = FileHelper.GetAllFilesInDir(savedir, false);
                        jpgfiles.RemoveAll(p => { return !p.EndsWith("jpg"); });
                        // Any listed path inside a compress folder is dropped; otherwise with
                        // savedir "C:\d", "C:\d\compress\1.jpg" would reduce to "compress1" and
                        // int.Parse would throw.
                        jpgfiles.RemoveAll(p => { return p.Contains(@"\compress\"); });
                        jpgfiles.Sort((p1, p2) =>
                        {
                            int num1 = int.Parse(p1.Replace(savedir, "").Replace(".jpg", "").Replace("\\", "").Replace("/", ""));
                            int num2 = int.Parse(p2.Replace(savedir, "").Replace(".jpg", "").Replace("\\", "").Replace("/", ""));
                            return num1.CompareTo(num2);
                        });
                        // Unlike GetPdfDetail, no bitmap is loaded here; each meta keeps only its
                        // page path, leaving the image load to whoever reads it later.
                        for (int i = 0; i < jpgfiles.Count; i++)
                        {
                            LessonImgMeta meta = new LessonImgMeta();
                            meta.id = string.Format("{0}_{1}", info.id, i);
                            meta.m_eImgType = LessonImgType.PdfImg;
                            meta.ShowTitle = string.Format("第{0}页", i + 1);
                            meta.m_sUrl = "";
                            meta.pageindex = i;
                            meta.m_sLocalSaveFullPath = jpgfiles[i];
                            meta.CacheimageState = 2;
                            metas.Add(meta);
                        }
                        result.AttachData = metas;
                    }
                    else
                    {
                        result.Code = ResultCode.Fail;
                        result.Message = "资源已损坏";
                    }
                }
                else
                {
                    result.Code = ResultCode.Fail;
                    result.Message = "资源已损坏";
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;

                // Of the two PDF variants, only this one also logs the exception.
                LogManager.WriteError(ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Builds page metas for files already on disk, in the given order, with no download and no
        /// try/catch, so exceptions reach the caller. Every entry is typed PdfImg and marked state
        /// 2 whatever resourceType is.
        /// </summary>
        public List<LessonImgMeta> GetImageDataByFileStr(List<string> files,string id, ResourceType resourceType)
        {
            List<LessonImgMeta> metas = new List<LessonImgMeta>();

            for (int i = 0; i < files.Count; i++)
            {
                LessonImgMeta meta = new LessonImgMeta();
                meta.id = string.Format("{0}_{1}", id, i);
                meta.m_eImgType = LessonImgType.PdfImg;
                meta.ShowTitle = string.Format("第{0}页", i + 1);
                meta.m_sUrl = "";
                meta.pageindex = i;

                meta.CacheimageState = 2;
                // Documents keep only the path; other types load the image now, so CacheImage is
                // filled up front.
                if (resourceType == ResourceType.DOCUMENT)
                {
                    meta.m_sLocalSaveFullPath = files[i];
                }
                else
                {
                    Image image = ImageHelper.GetImageFromLocalFile(files[i]);
                    meta.CacheImage = image;
                    meta.m_sLocalSaveFullPath = files[i];
                }
                metas.Add(meta);
            }

            return metas;
        }

        public ProcessResult GetImageDetail(TeacherResource info)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                // A file already at localSaveFullPath is reused; the loaded Image is returned in
                // AttachData and the caller holds it.
                if (!File.Exists(info.localSaveFullPath))
                {
                    System.Net.WebClient webclient = new System.Net.WebClient();
                    webclient.DownloadFile(info.url, info.localSaveFullPath);
                }

                Image image = FileHelper.GetImageFromLocalFile(info.localSaveFullPath);
                // A null image means the file did not load, giving Fail with "图片格式错误" (image
                // format error).
                if (image == null)
                {
                    result.Code = ResultCode.Fail;
                    result.Message = "图片格式错误";
                }
                else
                {
                    result.AttachData = image;
                }

            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }



            return result;
        }

        /// <summary>
        /// Same download step as GetImageDetail without decoding: it only checks that the file now
        /// exists and reports the same image-format message when it does not.
        /// </summary>
        public ProcessResult DownloadImageToLocation(TeacherResource info)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                if (!File.Exists(info.localSaveFullPath))
                {
                    System.Net.WebClient webclient = new System.Net.WebClient();
                    webclient.DownloadFile(info.url, info.localSaveFullPath);
                }

                if (!File.Exists(info.localSaveFullPath))
                {
                    result.Code = ResultCode.Fail;
                    result.Message = "图片格式错误";
                }

            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }



            return result;
        }


        /// <summary>
        /// Queues a preload job for key and returns a default result at once; the loading happens
        /// on the worker thread. With reset true, running workers are aborted, any job they had
        /// taken (state 1) goes back to 0, and one fresh worker starts, so that job is processed
        /// again from its first meta.
        /// </summary>
        public ProcessResult StartDownloadMetaImage(string key, List<LessonImgMeta> list,bool reset = false)
        {
            ProcessResult result = new ProcessResult();

            lock(downloadLocker)
            {
                resetDownloader = reset;
                if(reset)
                {
                    try
                    {
                        for (int i = 0; i < downloadThreads.Count; i++)
                        {
                            downloadThreads[i].Abort();
                        }
                        downloadThreads.Clear();
                        downloadImageQueue.ForEach(p => { if (p.state == 1) p.state = 0; });

                        StartLoopImageDownloader(1);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }

                // Keys are unique in the queue: while a job with this key is pending or running, a
                // second call is ignored along with its list. A new job sets each of its metas to
                // state 1 before the worker can see it.
                downloadKeys d = downloadImageQueue.Find((p) => { return p.key == key; });
                if (d == null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i].CacheimageState = 1;
                    }
                    d = new downloadKeys();
                    d.key = key;
                    d.state = 0;
                    d.metas = list;

                    downloadImageQueue.Add(d);
                }

            }



            return result;
        }

        /// <summary>
        /// Starts count background threads, which do not keep the process alive at exit; each is
        /// named by its index and tracked in downloadThreads so Dispose and a reset can abort it.
        /// </summary>
        void StartLoopImageDownloader(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Thread d = new Thread(excuteImageDownload);
                d.Name = i.ToString();
                d.IsBackground = true;
                d.Start();
                downloadThreads.Add(d);
            }
        }

        void excuteImageDownload()
        {
            Console.WriteLine("[ResProcessManager:excuteImageDownload] thread:{0} start", Thread.CurrentThread.Name);
            try
            {
                while (true)
                {
                    try
                    {
                        downloadKeys download = null;
                        lock (downloadLocker)
                        {
                            // Takes the first pending job in insertion order and marks it 1 while
                            // still holding the lock, so no two workers take the same job.
                            download = downloadImageQueue.Find((p) => { return p.state == 0; });
                            if (download == null)
                            {
                                // continue still runs the finally block, so an empty queue is
                                // polled about every 50 ms.
                                continue;
                            }
                            download.state = 1;
                        }
                        // Per meta: state 1 while loading, then 2 with CacheImageSize set when
                        // GetImage returns an image, or 3 when it returns null. The image is
                        // disposed at once, and only its size is kept here.
                        for (int i = 0; i < download.metas.Count; i++)
                        {
                            download.metas[i].CacheimageState = 1;
                            Image srcImage = download.metas[i].GetImage();
                            if (srcImage != null)
                            {
                                download.metas[i].CacheImageSize = srcImage.Size;
                                srcImage.Dispose();
                                download.metas[i].CacheimageState = 2;
                            }
                            else
                            {
                                download.metas[i].CacheimageState = 3;
                            }
                            // A related analysis meta's image is fetched and disposed as well,
                            // with no state or size recorded for it.
                            if (download.metas[i].relatedAnalysisMeta != null)
                            {
                                srcImage = download.metas[i].relatedAnalysisMeta.GetImage();
                                if (srcImage != null)
                                {
                                    srcImage.Dispose();
                                }
                            }
                            Console.WriteLine("[ResProcessManager:StartLoopImageDownloader] notify refresh image resId:{0},metaid:{1}", download.key, download.metas[i].id);
                            // One UI message per meta, carrying the meta id, sent whether its load
                            // succeeded or not.
                            NotifyResDownLoad(download.metas[i].id);
                        }
                        lock (downloadLocker)
                        {
                            Console.WriteLine("[ResProcessManager:StartLoopImageDownloader]  finish,resId:{0}", download.key);
                            // Removing the finished job lets a later StartDownloadMetaImage with
                            // the same key queue it again.
                            downloadImageQueue.Remove(download);
                        }
                    }
                    catch(Exception ex)
                    {
                        // An exception ends this job's pass: the job stays in state 1 and is not
                        // removed, so only a reset puts it back to pending.
                        Console.WriteLine(ex.Message);
                    }
                    finally
                    {
                        Thread.Sleep(50);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Abort from Dispose or a reset lands here: the runtime raises
                // ThreadAbortException again after the inner catch, so the loop exits and the
                // thread ends.
                Console.WriteLine("[ResProcessManager:excuteImageDownload] thread:{0} abort", Thread.CurrentThread.Name);
            }
            
        }

        private void NotifyResDownLoad(string key)
        {
            // Posts the topic "ResDownLoadState" with the meta id through the shared UI
            // dispatcher.
            UIMessageDisptcher.Instance.PushMessage("ResDownLoadState", key);
        }
    }
}
