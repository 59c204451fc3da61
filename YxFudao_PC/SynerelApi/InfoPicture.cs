namespace YxFudao_PC.SynerelApi
{
    public class InfoModePicture
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id;
    }

    /// <summary>
    /// 采集的图片过程中，老师赋予的评分及评价
    /// </summary>
    public class CollectPicInfo
    {
        /// <summary>
        /// 图片信息ID
        /// </summary>
        public string picId;
        /// <summary>
        /// 老师打分
        /// </summary>
        public int teacherGiveScore;
        /// <summary>
        /// 老师给予的评价
        /// </summary>
        public string teacherMark;
        /// <summary>
        /// 老师处理图片的开始时间
        /// </summary>
        public long resolveStartTime;
        /// <summary>
        /// 老师处理图片的结束时间
        /// </summary>
        public long resolveEndTime;
    }

    //使用过的课件信息
    public class UsedPictureInfo
    {
        /// <summary>
        /// 课程标识，Apns发给学生客户端时携带此标识，用户点击提示条中的"答疑"按钮时，携带此课程标识向服务器请求PPT的发送历史记录
        /// </summary>
        public string quavirixId; //url encode

        /// <summary>
        /// 1: PDF 2: 个人中心图库 3:用过的图 4:平台图片 5:例题
        /// </summary>
        public int pictureFrom;
        /// <summary>
        /// 发送时间
        /// </summary>
        public long sendTime;

        /// <summary>
        /// Newtonsoft.Json serializes public properties and fields alike, so these auto-properties
        /// behave like the fields around them.
        /// </summary>
        public string coursewareId { get; set; }

        /// <summary>
        /// 关联的题库4.0的知识点
        /// </summary>
        public string categoryId;
        /// <summary>
        /// 题目Id-限个人图库使用
        /// </summary>
        public string questionId;
        /// <summary>
        /// 小课件type类型//type:1-习题册 2-个人图库 3-用过的图 4-平台图片 5-3.0例题 
        /// </summary>
        public int type;
        /// <summary>
        ///  key
        /// </summary>
        public string key;
        /// <summary>
        /// id
        /// </summary>
        public string id;

        /// <summary>
        /// url
        /// </summary>
        public string url;

        public string linkName { get; set; }

        #region paperId examId qmatClassId categoryName categoryKnowledgeName

        /// <summary>
        /// 试卷id-限个人图库使用
        /// </summary>
        public string paperId;
        /// <summary>
        /// 套餐id-限个人图库使用
        /// </summary>
        public string examId;
        /// <summary>
        /// 考法名称-限个人图库使用
        /// </summary>
        public string categoryName;

        /// <summary>
        /// 考法知识点名称-限个人图库使用
        /// </summary>
        public string categoryKnowledgeName;

        /// <summary>
        /// 目标id-限个人图库使用
        /// </summary>
        public string targetId;
        /// <summary>
        /// 目标名称-限个人图库使用
        /// </summary>
        public string targetName;
        /// <summary>
        /// 目标内容-限个人图库使用
        /// </summary>
        public string targetContent;
        /// <summary>
        /// 目标配图-限个人图库使用
        /// </summary>
        public string targetImage;
        /// <summary>
        /// 本质Id-限个人图库使用
        /// </summary>
        public string summaryId;
        /// <summary>
        /// 本质名称-限个人图库使用
        /// </summary>
        public string summaryName;
        /// <summary>
        /// 本质内容-限个人图库使用
        /// </summary>
        public string summaryContent;
        /// <summary>
        /// 本质配图-限个人图库使用
        /// </summary>
        public string summaryImage;

        public string uId  { get; set; }

        public string questionType { get; set; }

        #endregion
        
    }

    /// <summary>
    /// 学生回赞
    /// </summary>
    public class QUAVIRIXSessionIdPraise
    {
        /// <summary>
        /// PFD会话唯一标识
        /// </summary>
        public string quavirixSessionId;
        /// <summary>
        /// 赞赏类型
        /// </summary>
        public int rewardType;
    }


    //兼容V6.4.0小能豆：老师回赞或学生回赞
    public class QUAVIRIXSessionIdThanks
    {
        /// <summary>
        /// PFD会话唯一标识
        /// </summary>
        public string sessionId;
        /// <summary>
        /// 赞赏类型 0:金币  1:小能豆 老师回赞用0,学生回赞用1
        /// </summary>
        public int rewardType;
    }

    /// <summary>
    /// Pairs a picture id with the student's answer text.
    /// </summary>
    public class StuCollectPicInfo
    {
        /// <summary>
        /// 图片信息
        /// </summary>
        public string picId;
        /// <summary>
        /// 学生的作答信息
        /// </summary>
        public string studentAnswer;
    }

    /// <summary>
    /// Coin amount tied to one session id.
    /// </summary>
    public class PayBean
    {
        /// <summary>
        /// 课时表金大全统一id
        /// </summary>
        public string sessionId;
        //充币数量
        public int amount;
    }
}
