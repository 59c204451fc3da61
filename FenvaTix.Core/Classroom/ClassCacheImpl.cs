/*
 * Records a classroom session's RTM traffic to a local file and keeps per-session values in a
 * KVCache. StartRecordData must run first: it creates the directory and opens an appending writer.
 * OnRTMSended and OnRTMRecved then add one line per message until StopRecordData sets isStoped and
 * closes the writer. StopRecordData also starts a background task that uploads the file and posts
 * the returned URL with the session id. The file is deleted afterwards only if Clear set isClear
 * before that point. Cache keys carry the session id, so values from different rooms use different
 * keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using TalveLix;
using TalveLix.Cache;

using FenvaTix.Core;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;

using WhiteBoardDll;


namespace FenvaTix.Core.Classroom
{
    class ClassCacheImpl : ClassCache, OnRTMTransportListener
    {
        private const string TAG = "ClassCache";


        private KVCache yxCache;

        //缓存路径
        private string dir = "";
        //缓存文件路径
        private string cachefilePath = "";

        //数据写入流
        private StreamWriter writer;
        /// <summary>
        /// writelock serializes writes from the two RTM callbacks with each other and with Close in
        /// StopRecordData.
        /// </summary>
        private object writelock = new object();
        //是否关闭并不再处理
        private volatile bool isStoped = false;

        //文件上传器
        IFileUploader fileUploader = null;
        object uploadlock = new object();

        //房间id
        private int sessionId = 0;
        //服务下发的ntp时间
        private int ntp = 0;

        //用户信息
        UserInfo userInfo = null;

        //清除标识
        private volatile bool isClear = false;

        //缓存Keys
        private string KEY_LAST_OPS_ID = "key_last_ops_id";
        /// <summary>
        /// Both key strings get the session id appended in the constructor, so session 42 uses
        /// "key_last_ops_id42".
        /// </summary>
        private string IS_DREW_FRONTCOVER = "key_is_drew_frontCover";

        //绘板数据缓存
        List<string> boardOpsBuff = new List<string>();
        //上一次绘板数据操作ID
        private volatile int lastOpsId = -1;

        public ClassCacheImpl(KVCache yxCache, int sessionId, string dir, IFileUploader fileUploader,int ntp,UserInfo userInfo)
        {
            this.yxCache = yxCache;
            this.sessionId = sessionId;
            this.dir = dir;
            this.fileUploader = fileUploader;
            this.ntp = ntp;

            KEY_LAST_OPS_ID += this.sessionId;
            IS_DREW_FRONTCOVER += this.sessionId;

            this.userInfo = userInfo;
        }

        /// <summary>
        /// Loads lazily: while lastOpsId is negative, the stored value is read with -1 as the
        /// default, so a room with nothing stored returns -1 and reads the cache again on each
        /// call.
        /// </summary>
        public int GetLastOpsId()
        {
            if (lastOpsId < 0)
              lastOpsId=  yxCache.GetInt(KEY_LAST_OPS_ID, -1);
            return lastOpsId;
        }

        public void SetLstOpsId(int opsId)
        {
            // The field is set before the cache, so later GetLastOpsId calls return it without
            // reading the cache.
            lastOpsId = opsId;
            yxCache.PutInt(KEY_LAST_OPS_ID, lastOpsId);
        }

        public bool IsDrewFrontCover()
        {
            // Any stored ops id other than -1 counts as a drawn front cover, even if the flag
            // itself was never set.
            return yxCache.GetBool(IS_DREW_FRONTCOVER, false) || (GetLastOpsId() != -1);
        }

        public void SetDrewFrontCover(bool drew)
        {
            yxCache.PutBool(IS_DREW_FRONTCOVER, drew);
        }

        public void StartRecordData()
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            //创建文件流
            cachefilePath = dir + "\\" + sessionId + "-" + userInfo.GetUsername() + ".ops";
            writer = new StreamWriter(cachefilePath, true);
        }

        public void StopRecordData()
        {
            isStoped = true;
            if (writer != null)
            {
                lock (writelock)
                {
                    writer.Close();
                }
            }

            //上传绘板数据
            Task.Run(() =>
            {
                postBoardData();
            });
        }

        private void postBoardData()
        {
            // Runs on the Task.Run thread started by StopRecordData, and skips the upload when no
            // file exists at cachefilePath.
            if (!File.Exists(cachefilePath))
            {
                return;
            }
             
            //整理上传文件名
            string yyyy_mm_dd = DateTime.Now.ToString("yyyyMMdd");
            // The upload name joins the session id, the current local date in yyyyMMdd form and
            // the user name with hyphens.
            string uploadFileName = sessionId + "-" + yyyy_mm_dd + "-" + userInfo.GetUsername();
            //开始上传
            string url = fileUploader.Upload(cachefilePath, uploadFileName);
            FenvaTixStaticLog.Log("draw board data upload");
            //远程调用
            //使用上传函数
            HfsfdHttpResult hfsfdRoomResult = HfsfdRtcApi.PostBoardChannel(sessionId, url);
            if (hfsfdRoomResult.Success())
            {
                FenvaTixLogger.Info(string.Format("{0} post board data success", TAG));
                FenvaTixStaticLog.Log("draw board data upload success");
            }
            else
            {
                FenvaTixLogger.Error(string.Format("{0} post board data failure:reason={1}", TAG, hfsfdRoomResult.code));
                FenvaTixStaticLog.Log(string.Format("draw board data upload failure,reason={0}", hfsfdRoomResult.code));
            }

            //删除文件
            if (isClear)
            {
                FenvaTixLogger.Info(string.Format("{0} delete board data", TAG));
                File.Delete(cachefilePath);
            }
        }



        /// <summary>
        /// 慎用！
        ///  清理该房间已写入的缓存数据
        /// </summary>
        public void Clear()
        {
            FenvaTixLogger.Info(string.Format("{0} clear", TAG));
            // isClear only affects a postBoardData run that reaches its check after this point; a
            // Clear that comes after the upload has finished leaves the file on disk.
            isClear = true;
            yxCache.Clear();
        }

        public void OnRTMSended(string msg)
        {
            if (isStoped)
            {
                FenvaTixLogger.Info("缓存已关闭,无法继续保存发出的数据");
                return;
            }

            // Each line's timestamp is the local time converted by WBTimeHelper plus the ntp
            // offset given at construction.
            long k = WBTimeHelper.ConvertDataTimeToLong(DateTime.Now) + ntp;

            lock (writelock)
            {
                // Sent messages are tagged 100 and received ones 200, so each line reads tag, time
                // and message joined by '#'.
                writer.WriteLine(string.Format("{0}#{1}#{2}", 100, k, msg));
            }
        }

        public void OnRTMRecved(string msg)
        {
            if (isStoped)
            {
                FenvaTixLogger.Debug("缓存已关闭,无法继续保存收到的数据");
                return;
            }

            long k = WBTimeHelper.ConvertDataTimeToLong(DateTime.Now) + ntp;

            lock (writelock)
            {
                writer.WriteLine(string.Format("{0}#{1}#{2}", 200, k, msg));
            }
        }
    }
}
