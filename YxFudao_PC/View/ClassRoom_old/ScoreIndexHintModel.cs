/*
 * Holds per-picture state for posting a picture's resolve time and teacher score, with checks that
 * decide whether each post is due and a converter into a CollectPicInfo object.
 */
using System;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class ScoreIndexHintModel
    {
        public static string ksUrl = "";

        public int index = 0;
        public DateTime curImgSendTime = new DateTime();
        public string localSavePath;
        public string pictureid;

        public bool hasScore = false;
        public bool hasPostTimeInfo = false;
        public bool hasPostScoreInfo = false;

        public long startTime = 0L;
        public long endTime = 0L;
        public int teacherScoreValue = -1;
        public string teacherMarkInfo = "";

        /// <summary>
        /// True only when pictureid is non-empty, time info has not been posted yet, and endTime is
        /// strictly later than startTime; the defaults of 0 and 0 give false.
        /// </summary>
        public bool CanPostTimeInfo()
        {
            if (string.IsNullOrEmpty(pictureid))
            {
                return false;
            }
            else if (hasPostTimeInfo)
            {
                return false;
            }
            else if (endTime > startTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires a picture id, hasScore set and a score of 0 or more; the default -1 marks an
        /// unscored picture.
        /// </summary>
        public bool CanPostSocreVal()
        {
            if (string.IsNullOrEmpty(pictureid))
            {
                return false;
            }
            else if (!hasScore)
            {
                return false;
            }
            else if (teacherScoreValue < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies the id, score, mark and start and end times into a new CollectPicInfo with no
        /// validity check of its own; the CanPost methods hold those checks.
        /// </summary>
        public CollectPicInfo GetCollectPicInfo()
        {
            return new CollectPicInfo()
            {
                picId = pictureid,
                teacherGiveScore = teacherScoreValue,
                teacherMark = teacherMarkInfo,
                resolveEndTime = endTime,
                resolveStartTime = startTime
            };
        }
    }
}
