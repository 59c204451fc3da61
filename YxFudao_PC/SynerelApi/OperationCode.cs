namespace YxFudao_PC.SynerelApi
{
    public enum OperationCode
    {
        /// <summary>
        /// 20xx are study actions, 21xx invitation and charging rewards, 22xx rankings.
        /// </summary>
        TEACHER_PRAISE = 2001,   // 导师表扬
        STUDENT_REWARD = 2002,    // 学生奖励
        ATTEND_CLASS = 2003,      // 出席课程
        STUDENT_JUDGEMENT = 2004, // 学生评价
        POST_HOMEWORK_ON_TIME = 2005, // 按时提交作业
        HOMEWORK_FULL_SCORE =  2006, // 作业满分
        REVIEW_PLAYBACK = 2007,  // 回顾回放
        REVIEW_FD_REPORT = 2008, // 导师报告课中自己得分
        INVITE_TO_SIGN_UP = 2101, // 邀请好友注册
        INVITE_TO_FREE_LESSON = 2102, // 邀请好友试听课
        FIRST_CHARGE_TO_LIMIT = 2103, // 首次充值
        INVITE_TO_FORMAL_LESSON = 2104, // 邀请好友正式课
        WEEKLY_PERIOD_RANK = 2201, // 每周学时排行

    }
}
