using YxFudao_PC.UtilityHelper;
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 视频状态记录
    /// </summary>
    public class PlayBackVideoDownLoadData
    {
        /// <summary>
        /// 视频地址有效时间，格式: long timestamp
        /// </summary>
        public long expire;
        /// <summary>
        /// 会话ID<会话时间_学生用户名_老师用户名>
        /// </summary>
        public string sessionId;

        /// <summary>
        /// Newtonsoft.Json reads an enum from either its number or its name.
        /// </summary>
        public PlayBackVideoStatus status;
        /// <summary>
        /// 视频大小
        /// </summary>
        public int videoSize;
        /// <summary>
        /// 视频地址<参数*_brireno_param分割视频名，不影响播放>
        /// </summary>
        public string videoUrl;
        /// <summary>
        /// 当前视频状态的网页地址<状态表更新页面>
        /// </summary>
        public string webUrl;
    }

    /// <summary>
    /// The parameterless constructor leaves sessionIds null, so it must be assigned before the
    /// object is sent.
    /// </summary>
    public class videoSessionids
    {
        /// <summary>
        /// 会话ID列表
        /// </summary>
        public List<string> sessionIds;

        /// <summary>
        /// 设置支持下拉多批量会话ID信息
        /// </summary>
        public videoSessionids() { }
    }

}
