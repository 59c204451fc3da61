/*
 * Uploads a list of files to cloud storage in parallel by queueing one UploadFileMeta per file for
 * the base class's worker threads. Each item is uploaded by its key and local path and marked as
 * uploaded on success. Exceptions other than a thread abort are retried a limited number of times.
 */
using System.Collections.Generic;
using sellaVio.UtilityHelper;
using System.Threading;
using TalveLix.Log;

namespace YxFudao_PC.UtilityHelper
{
    public class UploadFilesHelper : MultiTaskBll
    {
        public UploadFilesHelper(List<UploadFileMeta> metalist)
        {
            // A null or empty list leaves the queue empty; after Start, each worker then exits at
            // once and the all-finished event still fires.
            if (metalist != null && metalist.Count > 0)
            {
                metalist.ForEach(p => {
                    base.TargetQueue.Enqueue(p);
                });
            }
        }

        #region 任务

        /// <summary>
        /// 取消多线程任务
        /// </summary>
        public override void CancelAllTask()
        {
            // The abort flag is set first, so workers stop after their current upload, and then
            // the pending items are dropped.
            this.AbortTask = true;
            this.TargetQueue.Clear();
        }

        /// <summary>
        /// 任务重写
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        protected override object DoWork(object data, ref BaseResult result)
        {
            // The cast runs before the null check, and a null value passes through it, so null
            // input reaches the OtherException branch.
            UploadFileMeta meta = (UploadFileMeta)data;
            if (data == null)
            {
                result.type = BaseResultType.OtherException;
            }
            else
            {
                try
                {
                    KsManagerBll.KsClouStoreInstance.UpLoadFile(meta.filefullkey, meta.fileLocalFullPath);
                    result.type = BaseResultType.Success;
                    meta.uploadResult = true;
                }
                catch (ThreadAbortException te)
                {
                    // A thread abort is recorded as Abort and is not retried, so the base class
                    // raises no per-item event for that file.
                    result.type = BaseResultType.Abort;
                    LogManager.WriteError("批量上传图片到金山云线程中断..." + te.Message);
                }
                catch
                {
                    result.type = BaseResultType.OtherException;
                    // Each retry recurses with retryTime incremented. With maxRetryTime 3, a file
                    // that always fails is attempted four times (retryTime 0, 1, 2, 3); after the
                    // last attempt result stays OtherException, so no per-item event is raised.
                    if (meta.retryTime < meta.maxRetryTime)
                    {
                        meta.retryTime++;
                        meta = (UploadFileMeta)DoWork(meta, ref result);
                    }
                }
            }
            // The same meta object that came in is returned, and it is what the per-item event
            // receives.
            return meta;
        }
        #endregion
    }

    public class UploadFileMeta
    {
        public string filename;
        public string filefullkey;
        //文件key的前缀（去掉文件名的部分）
        public string keyPrex;
        public string fileLocalFullPath;
        public bool uploadResult;
        public int retryTime;
        /// <summary>
        /// This is the default upper bound for retryTime in DoWork's retry check.
        /// </summary>
        public int maxRetryTime = 3;
    }
}
