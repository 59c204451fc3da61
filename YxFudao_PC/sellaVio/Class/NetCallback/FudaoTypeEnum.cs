using sellaVio.Class.Tcp;


namespace sellaVio.Class.NetCallback
{
    /// <summary>
    /// 定义辅导类型
    /// </summary>
    public enum FudaoTypeEnum
    {
        /// <summary>
        /// 表示老的请求方式（无课件数据）
        /// </summary>
        FUDAO_TYPE_NONE =-1,//发请求1002
    
        /// <summary>
        /// 表示旧的常规辅导
        /// </summary>
        FUDAO_TYPE_ORDINARY =0,//发请求1002
        

        /// <summary>
        /// 面向开班消息传递
        /// </summary>
        FUDAO_TYPE_CLASS = 1,
        
        /// <summary>
        /// 面向字戏推送状态
        /// </summary>
        FUDAO_TYPE_QUESTION = 2,
        
        /// <summary>
        /// 面向预约业务预留
        /// </summary>
        FUDAO_TYPE_APPOINTMENT = 3,

        /// <summary>
        /// 面向vip提问业务预留
        /// </summary>
        FUDAO_TYPE_VIP_QUESTION = 5,

        /// <summary>
        /// 面向vip提问轮询vip数量小红点
        /// </summary>
        FUDAO_TYPE_VIP_INFO = 6,

        /// <summary>
        /// 面向呼叫老师的情况
        /// </summary>
        FUDAO_TYPE_CALL_TEACHER = 7,
        
         /// <summary>
        /// 面向问疑的情况
        /// </summary>
        FUDAO_TYPE_ANSWER_QUESTION=8,

        /// <summary>
        /// 面向再次辅导 从预约的专区进行课程离线转化
        /// </summary>
        FUDAO_TYPE_ORDINARY_WITH_RELATED_IMAGE_URL = 100,//发请求1002
    }
}
