namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 老师认证状态
    /// </summary>
    public class GetTeacherVertifyStatusData
    {
        /// <summary>
        /// authStatus is an int code (0 or 1), while the other status flags are bools.
        /// </summary>
        public int authStatus; //（0.未认证 1.已认证)认证试讲
        public bool dataCheckStatus; //审核资料状态
        public bool interviewTrainStatus; //面谈培训状态
        public bool noFreeLesson;   //是否需要跳过免费课 false要 true跳过
        public bool furtherTrainStatus; //深度培训通过状态
        public bool examStatus; //深度培训试卷状态
        public int onlineType;  //出镜状态

        public int authCanceledCount; //已经弃考次数
        public int furtherTrainPassNum;//深度培训已通过次数
    }

    /// <summary>
    /// Carries only the number of questions to request.
    /// </summary>
    public class GetRandomTestQuestion
    {
        public int questionsNum;
    }

}
