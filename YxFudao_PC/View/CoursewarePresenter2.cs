/*
 * Loads a courseware's page images and indexes them by stage. When the show item has no image
 * list, a background worker fetches the stage tree, flattens its leaf stages into the item's list
 * and queues every image, plus any related analysis image, on a two-thread download task. When the
 * list already exists and the item carries its stage tree, that tree is parsed again to rebuild
 * the lookup. Both paths end with StartDownloadCompletedAction; the worker path first passes the
 * stages to SetCourseStageAction unless it failed. ClearAll cancels downloads, disposes the images
 * and empties the lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using System.ComponentModel;

namespace YxFudao_PC.View
{
    class CoursewarePresenter2
    {
        /// <summary>
        /// 图片保存的后缀名
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";

        private List<LessonImgMeta> originalData = new List<LessonImgMeta>();
        public YxFudao_PC.SynerelApi.Courseware curCourseware;
        public YxFudao_PC.SynerelApi.LessonImgShowItem imgShowItem;

        /// <summary>
        /// Raised only from the worker's completion handler and only when the work ended without
        /// error; the other branch of SetCoursewareInfo never calls it.
        /// </summary>
        public Action<List<CoursewareStruct>> SetCourseStageAction;

        /// <summary>
        /// Set either from the item's AttachData or from the freshly fetched stages, and later
        /// handed to SetCourseStageAction.
        /// </summary>
        private List<CoursewareStruct> structs;

        /// <summary>
        /// Maps a leaf stage Id to its image list; filled by parseListFromCoursewareStruct, read by
        /// GetDataByLink and GetLinkByImgMeta, and emptied by ClearAll.
        /// </summary>
        private Dictionary<string, List<LessonImgMeta>> coursewareImgMetaDic = new Dictionary<string, List<LessonImgMeta>>();

        public CoursewarePresenter2()
        {
        }
        /// <summary>
        /// 设置显示课件区课件列表
        /// </summary>
        public void SetCoursewareInfo(YxFudao_PC.SynerelApi.LessonImgShowItem imgShowItem, YxFudao_PC.SynerelApi.Courseware cw)
        {
            this.imgShowItem = imgShowItem;
            this.curCourseware = cw;

            // A null or empty list means the images are not known yet, so they are fetched on the
            // worker instead of reusing stored stages.
            if (imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
            {
                // Removing before adding keeps exactly one subscription per handler when this
                // method is called again on the same presenter.
                downloadCwWorker.DoWork -= new DoWorkEventHandler(downloadCwWorker_DoWork);
                downloadCwWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(downloadCwWorker_RunWorkerCompleted);
                downloadCwWorker.DoWork += new DoWorkEventHandler(downloadCwWorker_DoWork);
                downloadCwWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(downloadCwWorker_RunWorkerCompleted);
                downloadCwWorker.WorkerSupportsCancellation = true;
                // If a download is already running, no new one starts; the running work reads
                // curCourseware and imgShowItem when DoWork begins, so fields changed afterwards
                // are not picked up.
                if (!downloadCwWorker.IsBusy)
                {
                    downloadCwWorker.RunWorkerAsync();
                }
            }
            else
            {
                // 备课的时候就生成过CoursewareStruct
                if (imgShowItem.AttachData != null)
                {
                    // AttachData must hold a List<CoursewareStruct>; any other type makes this
                    // cast throw.
                    structs = (List<CoursewareStruct>)imgShowItem.AttachData;
                    parseListFromCoursewareStruct(structs);
                }

                // On this path completion is raised synchronously on the caller's thread, with no
                // download started.
                if (StartDownloadCompletedAction != null)
                {
                    StartDownloadCompletedAction();
                }
            }
        }

        /// <summary>
        /// Returns null rather than an empty list for an unknown stage id.
        /// </summary>
        public List<LessonImgMeta> GetDataByLink(string key)
        {
            if (coursewareImgMetaDic.ContainsKey(key))
            {
                return coursewareImgMetaDic[key];
            }
            return null;
        }

        /// <summary>
        /// Scans every stored list for an image with the same id and returns the key of a list that
        /// holds it; string.Empty when none does.
        /// </summary>
        public string GetLinkByImgMeta(LessonImgMeta originItem)
        {
            foreach (var item in coursewareImgMetaDic)
            {
                var key = item.Key;
                var list = item.Value;
                if (list != null && list.Count > 0)
                {
                    var imgMeta = list.Find(p => p.id == originItem.id);
                    if (imgMeta != null)
                    {
                        return key;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Raised after the worker finishes even when it failed, so listeners must not assume the
        /// images were fetched.
        /// </summary>
        public Action StartDownloadCompletedAction = null;

        private BackgroundWorker downloadCwWorker = new BackgroundWorker();

        /// <summary>
        /// 下载课件资源
        /// </summary>
        private DownLoadLessonImgMetaMultiTask mDownLoadMutliTaskWorker = new DownLoadLessonImgMetaMultiTask(null, true);


        /// <summary>
        /// 清除课前准备的数据
        /// </summary>
        public void ClearAll()
        {
            if (this.mDownLoadMutliTaskWorker != null)
            {
                this.mDownLoadMutliTaskWorker.CancelAllTask();
            }

            if (this.downloadCwWorker != null && this.downloadCwWorker.IsBusy)
            {
                this.downloadCwWorker.CancelAsync();
            }
            // The worker is disposed whether or not it was busy; CancelAsync only sets a flag, so
            // running work stops at its next cancellation check.
            this.downloadCwWorker.Dispose();

            // Each image is disposed before the list is cleared, so items must not be used after
            // ClearAll.
            if (imgShowItem != null && imgShowItem.imgMetaList != null)
            {
                foreach (var item in imgShowItem.imgMetaList)
                {
                    if (item != null)
                    {
                        item.Dispose();
                    }
                }

                if (imgShowItem.imgMetaList != null)
                {
                    imgShowItem.imgMetaList.Clear();
                }
            }
            coursewareImgMetaDic.Clear();
        }

        /// <summary>
        /// 获取课件的资料信息
        /// </summary>
        public void GetClassCourseware(string coursewareId, string coursewareName, Action<LessonImgShowItem> loadCoursewareCompletedCallback)
        {
            // The callback runs on a thread-pool thread, so UI code it touches must marshal back
            // to the UI thread.
            Task.Run(() =>
            {
                Courseware courseware = new Courseware();
                courseware.id = coursewareId;
                courseware.name = coursewareName;

                LessonImgShowItem item = new LessonImgShowItem();
                // For coursewareId "123" this gives "cw_123", which downloadCoursewareData later
                // uses as the name of the image folder.
                item.id = string.Format("cw_{0}", coursewareId);
                item.showTitle = coursewareName;
                item.type = LessonImgShowItem.ShowItemType.PPT;
                item.dataItem = new CSItem();
                item.dataItem.id = coursewareId;
                item.dataItem.type = 2;
                item.dataItem.name = coursewareName;

                if (loadCoursewareCompletedCallback != null)
                {
                    loadCoursewareCompletedCallback(item);
                }
            });
        }

        #region 3.0课件
        /// <summary>
        /// 下载课件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread.
            downloadCoursewareData(curCourseware, imgShowItem);
        }

        private void downloadCwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Failures are only logged here, not rethrown.
            if (e.Error != null)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("CoursewarePresenter2 courseware download failed: {0}", e.Error));
            }
            else if (SetCourseStageAction != null)
            {
                SetCourseStageAction(this.structs);
            }

            if (StartDownloadCompletedAction != null)
            {
                StartDownloadCompletedAction();
            }
        }

        private void downloadCoursewareData(Courseware cw, LessonImgShowItem lessonImgShowItem)
        {
            // Images are stored in a folder named after the show item's id under the courseware
            // image path.
            string rootPath = Path.Combine(SysSettingBll.g_PelrozoCoursewareImgPath, lessonImgShowItem.id);
            //拿到数据
            if (cw != null&&(lessonImgShowItem.imgMetaList==null||lessonImgShowItem.imgMetaList.Count==0))
            {
                // The folder is created before fetching, since the fetch is given this path and
                // the save extension.
                FileHelper.CreateDir(rootPath);

                var coursewareStructs = CoursewareBll.GetCoursewareStructs(cw.id, rootPath, IMG_SAVE_EXTENSION);
                structs = coursewareStructs;
                lessonImgShowItem.imgMetaList = parseListFromCoursewareStruct(coursewareStructs);
                // Storing the tree on the item lets a later SetCoursewareInfo with this item take
                // the branch that reparses instead of downloading.
                lessonImgShowItem.AttachData = coursewareStructs;
                lessonImgShowItem.curShowIndex = 0;
            }

            // Cancellation is checked between phases, since CancelAsync does not stop the thread.
            if (!downloadCwWorker.CancellationPending)
            {
                // All page images are queued before any analysis image, so pages enter the queue
                // ahead of their analyses.
                lessonImgShowItem.imgMetaList.ForEach(p =>
                {
                    mDownLoadMutliTaskWorker.Enqueue(p);
                });

                lessonImgShowItem.imgMetaList.ForEach(p =>
                {
                    if (p.relatedAnalysisMeta != null)
                    {
                        mDownLoadMutliTaskWorker.Enqueue(p.relatedAnalysisMeta);
                    }
                });
            }

            //在doWork线程工作
            if (!downloadCwWorker.CancellationPending)
            {
                // The thread count is set before Start so the task runs two download threads.
                mDownLoadMutliTaskWorker.ThrNum = 2;
                mDownLoadMutliTaskWorker.Start(null, 0);
            }
        }

        /// <summary>
        /// Collects leaf stages at the first two levels only, in stage order, so the flat list
        /// follows page order; deeper levels are ignored. Each leaf's list is also stored under its
        /// stage id. A repeated id replaces the list stored earlier under it, including when the
        /// same stages are parsed twice on one presenter.
        /// </summary>
        private List<LessonImgMeta> parseListFromCoursewareStruct(List<CoursewareStruct> coursewareStructs)
        {
            List<LessonImgMeta> resultMetas = new List<LessonImgMeta>();

            if (coursewareStructs == null || coursewareStructs.Count == 0)
            {
                return resultMetas;
            }

            for (int i = 0; i < coursewareStructs.Count; i++)
            {
                CoursewareStruct courseStruct = coursewareStructs[i];
                // A stage with sub-stages contributes only through its subs; its own AttachData is
                // not read.
                if ((courseStruct.Subs == null || courseStruct.Subs.Count == 0) && courseStruct.AttachData != null)
                {
                    var list = (List<LessonImgMeta>)courseStruct.AttachData;
                    resultMetas.AddRange(list);
                    coursewareImgMetaDic[courseStruct.Id] = list;
                }

                if (courseStruct.Subs != null && courseStruct.Subs.Count > 0)
                {
                    var subStructs = courseStruct.Subs;
                    for (int subIndex = 0; subIndex < subStructs.Count; subIndex++)
                    {
                        if ((subStructs[subIndex].Subs == null || subStructs[subIndex].Subs.Count == 0) && subStructs[subIndex].AttachData != null)
                        {
                            var list = (List<LessonImgMeta>)courseStruct.Subs[subIndex].AttachData;
                            resultMetas.AddRange(list);
                            coursewareImgMetaDic[subStructs[subIndex].Id] = list;
                        }
                    }
                }
            }

            return resultMetas;
        }
        #endregion
    }
}
