/*
 * Message payloads for classroom sync: a reward with its sender and type, a question whose student
 * answers are compared with the key, and a resource whose position can be moved between server and
 * local coordinates.
 */
using System;
using System.Linq;

using sellaVio.UtilityHelper;
using System.Drawing;
using sellaVio.Class.IM;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.Class.Drawing
{
    //奖励
    public class SyncSendReward
    {
        public RewardSendRole sendFrom
        {
            get;
            set;
        }

        public int rewardType;//类型

        
    }

    public class SyncSendQuestion
    {
        public string questionId;
        public string options;   //字符串 完整的选项，默认不填，可以辅助前端
        public string answers;

        public string stuanswers;//学生传和教师接收，这个值0，200，3

        /// <summary>
        /// 判断学生的选择答案跟老师的标准答案是否一致
        /// </summary>
        public bool IsStuanswersSameWithAnswer
        {
            get {
                // Missing answers on either side count as a mismatch, even when both are empty.
                if (string.IsNullOrEmpty(this.stuanswers) || string.IsNullOrEmpty(this.answers))
                {
                    return false;
                }

                string joinStr = "";
                // Both strings are split on commas, deduplicated, sorted, joined and upper-cased,
                // so order and repeats do not matter: "B,A,B" gives "AB", and so does a key of
                // "a,b".
                string posinfo = string.Join(joinStr, this.stuanswers.Split(',').Distinct().OrderBy(x => x).ToArray()).ToUpper();
                string posinfoAnswer = string.Join(joinStr, this.answers.Split(',').Distinct().OrderBy(x => x).ToArray()).ToUpper();

                if (posinfo == posinfoAnswer) //学生答案与标准答案对比
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 是否学生已经设置了答案
        /// </summary>
        public bool HasSetStuAnswer
        {
            get
            {
                // Reading this property has a side effect: null or the literal "NULL" is rewritten
                // to an empty string.
                if (string.IsNullOrEmpty(this.stuanswers) || this.stuanswers=="NULL")
                {
                    this.stuanswers = ""; //表示选择都没有
                    return false;
                }
                return true;
            }
        }
    }

    class SyncResourceCmd
    {
    }

    public class SyncResource
    {
        public string resourceCurrentVersion;
        public SyncResourceType type;
        public int x;
        public int y;
        public string url; //图片白板加载
        public string resourceLocalSavePath = ""; //本地保存路径，

        public CoordinateType pointType;
        public void ConvertPoint(Size localsize, Size serversz, CoordinateType targettype)
        {

            // Converts only when the stored type differs from the target; a matching pair leaves x
            // and y unchanged.
            if (targettype == CoordinateType.Local && pointType == CoordinateType.Server)
            {
                Point converpoint = PointAndRectHelper.ConvertToLocalPoint(localsize, serversz, new Point(x, y));
                x = converpoint.X;
                y = converpoint.Y;
            }
            else if (targettype == CoordinateType.Server && pointType == CoordinateType.Local)
            {
                Point converpoint = PointAndRectHelper.ConvertToServerPoint(localsize, serversz, new Point(x, y));
                x = converpoint.X;
                y = converpoint.Y;
            }
        }

        public void SetType(int typeval)
        {
            // Starts from Unkown, so an integer with no matching member, say 99, leaves the type
            // as Unkown; otherwise the first member with that value is taken.
            type = SyncResourceType.Unkown;
            foreach (SyncResourceType e in Enum.GetValues(typeof(SyncResourceType)))
            {
                if (typeval == (int)e)
                {
                    type = e;
                    break;
                }
            }
        }
    }
}
