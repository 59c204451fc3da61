using System.Collections.Generic;
using sellaVio.Class.TeacherFlat;
using sellaVio.Class.PPTLoader;
using System.Windows.Forms;
using sellaVio.UtilityHelper;
using Newtonsoft.Json;
using sellaVio.ClassTeacherManager;


namespace sellaVio.Class.TeacherFlat
{
    public class Notify
    {
        /// <summary>
        /// isNeed is false unless set.
        /// </summary>
        public OneTimeNotifyType type;
        public bool isNeed;//app端是否需要此通知
    }
    public class DefineKaofaKnowledgePoint
    {
        public string name;
        public string content;
        /// <summary>
        /// Any field not set stays null.
        /// </summary>
        public string image;
    }
    /// <summary>
    /// 视频截图服务器
    /// </summary>
    public class videoSessionids
    {
        /// <summary>
        /// sessionIds stays null until assigned, so readers must allow for a null list.
        /// </summary>
        public List<string> sessionIds;
    }
    /// <summary>
    /// 视频下载地址数据结构
    /// </summary>
    public class PlayBackVideoDownLoadData
    {
        /// <summary>
        /// 过期时间，保留字段
        /// </summary>
        public long expire;
        /// <summary>
        /// sessionid
        /// </summary>
        public string sessionId;
        /// <summary>
        /// 视频状态
        /// </summary>
        public PlayBackVideoStatus status;
        /// <summary>
        /// 视频大小
        /// </summary>
        public int videoSize;
        /// <summary>
        /// 视频ksn下载地址
        /// </summary>
        public string videoUrl;
        /// <summary>
        /// web下载地址
        /// </summary>
        public string webUrl;
    }
}
