/*
 * Keeps the marking record of one image: whether it was scored, whether its marking time and score
 * were posted, the start and end times, and the teacher's score and remark. CanPostTimeInfo and
 * CanPostSocreVal decide whether each upload may happen, and GetCollectPicInfo packs the fields
 * for sending.
 */
using sellaVio.Class.TeacherFlat;
using System;

namespace sellaVio.Class
{
    /// <summary>
    /// 保存批改事件和每张图片的关系,需要服务器添加更多的字段，所以直接独立成类
    /// </summary>
    public class ScoreIndexHintModel
    {
        /// <summary>
        /// 标记是否产生过打分行为
        /// </summary>
        public bool hasScore;
        /// <summary>
        /// 标记是否发送过批改时间请求
        /// </summary>
        public bool hasPostTimeInfo;
        /// <summary>
        /// 标记是否发送过打分给批改状态
        /// </summary>
        public bool hasPostScoreInfo;
        /// <summary>
        /// 批改时间请求的次序索引
        /// </summary>
        public int index;
        public long startTime;
        public long endTime;
        public DateTime curImgSendTime;
        public string localSavePath;
        public string pictureid;//服务器端图片ID
        /// <summary>
        /// -1 means no score has been given; CanPostSocreVal rejects any negative value.
        /// </summary>
        public int teacherScoreValue = -1;
        public string teacherMarkInfo = "";
        /// <summary>
        /// Requires a server picture id, no earlier time post, and an end strictly after the start;
        /// for example, start 100 and end 100 returns false.
        /// </summary>
        public bool CanPostTimeInfo()
        {
            if (string.IsNullOrEmpty(pictureid))
            {
                return false;
            }
            if (hasPostTimeInfo)
            {
                return false;
            }
            if (endTime > startTime)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Requires a server picture id, hasScore set and a score of 0 or more, so 0 counts as a
        /// valid score.
        /// </summary>
        public bool CanPostSocreVal()
        {
            if (string.IsNullOrEmpty(this.pictureid))
            {
                return false;
            }
            if (!this.hasScore)
            {
                return false;
            }
            if (this.teacherScoreValue < 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Copies the current values only; no flags change, so hasPostTimeInfo and hasPostScoreInfo
        /// must be set elsewhere.
        /// </summary>
        public CollectPicInfo GetCollectPicInfo()
        {
            return new CollectPicInfo() { 
            picId=pictureid,
            teacherGiveScore=teacherScoreValue,
            teacherMark=teacherMarkInfo,
            resolveEndTime=endTime,
            resolveStartTime=startTime
            };
        }
    }
}
