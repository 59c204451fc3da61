// Stands in for the missing DownLoadLessonImgMetaMultiTask of UtilityHelper (written from its
// callers: the courseware presenter of the classroom (CoursewarePresenter2) and the resource row
// ResourceItem, which queue the page metas of a courseware with Enqueue, set ThrNum, Start the
// workers, cancel them with CancelAllTask/Dispose and wait for dlg_AllTaskFinished).
using System.Collections.Generic;
using System.Drawing;
using sellaVio.UtilityHelper;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// Loads the picture of each queued LessonImgMeta on the worker threads: LessonImgMeta.GetImage
    /// reads the saved file or downloads/renders it and saves it under m_sLocalSaveFullPath.
    /// CacheimageState goes to 1 while loading, then 2 (a picture was obtained) or 3 (none).
    /// With keepCopy the picture also stays in the meta's CacheImage (the classroom shows it from
    /// there); without it only the file and the size are kept.
    /// </summary>
    public class DownLoadLessonImgMetaMultiTask : MultiTaskBll
    {
        private readonly bool keepCopy;

        public DownLoadLessonImgMetaMultiTask(List<LessonImgMeta> metalist, bool keepCopy)
        {
            this.keepCopy = keepCopy;
            if (metalist != null)
            {
                metalist.ForEach(p => Enqueue(p));
            }
        }

        /// <summary>Adds a page to load; null is ignored.</summary>
        public void Enqueue(LessonImgMeta meta)
        {
            if (meta == null) return;
            lock (lockDataModifyObj)
            {
                this.TargetQueue.Enqueue(meta);
            }
        }

        /// <summary>Starts ThrNum dedicated worker threads.</summary>
        public void Start()
        {
            Start(null, 0);
        }

        public override void CancelAllTask()
        {
            this.AbortTask = true;
            lock (lockDataModifyObj)
            {
                this.TargetQueue.Clear();
            }
        }

        protected override object DoWork(object data, ref BaseResult result)
        {
            LessonImgMeta meta = data as LessonImgMeta;
            if (meta == null)
            {
                result.type = BaseResultType.OtherException;
                return null;
            }
            meta.CacheimageState = 1;
            Image img = null;
            try
            {
                img = meta.GetImage();
            }
            catch (System.Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("[DownLoadLessonImgMetaMultiTask] load {0} failed:{1}", meta.id, ex.Message));
            }
            if (img == null)
            {
                meta.CacheimageState = 3;
                result.type = BaseResultType.WebException;
                return meta;
            }
            meta.CacheImageSize = img.Size;
            if (keepCopy)
            {
                meta.CacheImage = img;
            }
            else
            {
                img.Dispose();
            }
            meta.CacheimageState = 2;
            return meta;
        }
    }
}
