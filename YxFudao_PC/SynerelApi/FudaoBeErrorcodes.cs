/*
 * Maps numeric result codes to names. 0 is success, and a few negative values cover parameter,
 * network and JSON failures. 1 is a no-item result, and 1000–1010 and 1101–1102 are general
 * errors. Most other values are per-endpoint failure codes grouped by range: the thousands and
 * hundreds digits pick an endpoint family, and the last two digits count up from 01 inside it, so
 * 2803 is the third payment code. Member names mostly start with the HTTP verb of their call.
 * Values are explicit and need not be unique or in source order.
 */
namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Values are plain ints. Casting a server number with (FudaoBeErrorcodes)n never throws. A
    /// number not listed here gives an unnamed value whose ToString is just the digits, so use
    /// Enum.IsDefined before relying on a name.
    /// </summary>
    public enum FudaoBeErrorcodes
    {
        /// <summary>
        /// Not the same member as PARAM_ERR: the names differ only in their ending, and the values
        /// are -1 and 1001.
        /// </summary>
        PARAM_ERROR = -1,            //服务器返回的错误值
        NET_EXCEPTION = -100,        //客户端AOP的值，以-1开头

        /// <summary>
        /// LoginResult.JSON_ERROR uses the same -200, so this value keeps its name when cast
        /// between the two enums.
        /// </summary>
        JSON_ERROR = -200,
        /// <summary>
        /// SUCCESS is 0, which is also default(FudaoBeErrorcodes), so an unassigned field or
        /// variable of this type reads as success rather than as an error.
        /// </summary>
        SUCCESS = 0,
        /// <summary>
        /// LoginResult.NO_BIND has the same value 1, so a cast from this member lands on NO_BIND
        /// there.
        /// </summary>
        NO_ITEM_NOW = 1,    //当前用户没有工作
        /// <summary>
        /// Generic-named errors from 1000 to 1010. NOT_FOUND (1006) and NOT_MATCH (1007) carry the
        /// same numbers as the LoginResult members of the same names.
        /// </summary>
        INTERNAL_ERR = 1000,
        PARAM_ERR = 1001,
        GLOBAL_ERR = 1002,
        NO_RIGHTS = 1003,
        ALREADY_EXISTS = 1004,
        AUTH_FAIL = 1005,
        NOT_FOUND = 1006,
        NOT_MATCH = 1007,
        OCCUPIED = 1008,
        API_CLOSED = 1009,
        NOT_ENOUGH = 1010,
        /// <summary>
        /// 11000 has five digits and sits outside the 1000–1010 run although it is listed with it;
        /// the next member drops back to 1101.
        /// </summary>
        DUPLICATE_KEY = 11000,
        INVALID_COOKIE = 1101,

        NEED_BIND_STUDENT = 1102,			// 需要绑定学生用户
        /// <summary>
        /// From here on, codes use the hundreds scheme. For example, 2001–2020 are user and account
        /// calls, 2101–2112 are free lessons and 2201–2210 are course plans.
        /// </summary>
        POST_USERS_SESSIONS_ERR = 2001, //用户登录接口错误
        DELETE_USERS_SESSIONS_ERR = 2002, //用户登出接口错误
        POST_USERS_SIGN_UP_VCODES_ERR = 2003, //用户注册接口错误
        POST_USERS_ERR = 2004, //用户关联学生账号接口错误
        POST_USERS_RETRIEVING_VCODES_ERR = 2005, //用户找回密码(手机短信)接口错误
        POST_USERS_RETRIEVING_PASSWORD_ERR = 2006, //用户找回密码(强制短信)接口错误
        POST_USERS_WECHAT_SESSIONS_ERR = 2007, //用户微信登陆接口错误
        POST_USERS_WECHAT_BIND_PHONE_ERR = 2008, //微信用户发送短信验证码接口错误
        POST_USERS_WECHAT_BIND_ERR = 2009, //微信用户绑定手机号接口错误
        GET_USERS_ERR = 2010, //获取用户基本信息接口错误
        POST_INVITATION_VERIFY_TOKEN_ERR = 2011, //验证邀请码（token）接口错误
        POST_USERS_INVITATION_ERR = 2012, //用户填写邀请码（token）接口错误
        POST_USERS_INVITATION_ALREADY_ACTIVITY_ERR = 2013, //用户填写邀请码（token）接口错误
        POST_USERS_INVITED_VCODES_ERR = 2014, //被邀请的用户获取短信验证码接口错误
        POST_FD_OFFICIAL_ACCOUNT_FIND_THIRD_APP_ERR = 2015, // 公众号接口接口错误
        POST_USERS_BOUND_VCODE_ERR = 2016, // 公众号接口接口错误
        POST_USERS_BIND_STUDENT_ACCOUNT_ERR = 2017, // 公众号接口接口错误
        GET_CHECK_BIND_STUDENT_COOKIE_ERR = 2018, // 公众号接口接口错误
        POST_CHANGE_BIND_COOKIE_ERR = 2019, // 公众号接口接口错误

        POST_CLOSE_VIDEO_WINDOW_ERR = 2020, // 课程举报窗口接口

        /// <summary>
        /// 2099 and 2100 sit between the 20xx and 21xx families. 2100 is numbered like the start of
        /// the free-lesson block, but its name is about the captcha, and free-lesson codes start at
        /// 2101.
        /// </summary>
        POST_USERS_VERIFY_CODE_ERR = 2099,           //手机验证码输入错误

        POST_USER_CAPTCHA_NOT_MATCH = 2100,             //手机验证码不匹配

        GET_FREE_LESSONS_LIST_ERR = 2101, //获取体验课列表接口错误
        GET_FREE_LESSONS_FREE_LESSON_STATUSES_ERR = 2102, //获取体验课状态列表接口错误
        GET_FREE_LESSON_PLAYBACKS_ERR = 2103, //获取体验课回放接口错误
        GET_FREE_LESSON_PRACTICES_ERR = 2104, //获取体验课课下练习接口错误
        POST_FREE_LESSON_ANSWERS_ERR = 2105, //提交体验课课下练习答案接口错误
        GET_FREE_LESSON_ANSWER_STATUSES_ERR = 2106, //获取体验课列表接口错误
        GET_FREE_LESSON_REPORT_STATUSES_ERR = 2107, //获取体验课练习报告列表接口错误
        GET_FREE_LESSON_POST_LESSON_REPORT_ERR = 2108, //获取体验课报告接口错误
        GET_FREE_LESSON_REPORT_STUDENT_INFO_ERR = 2109, //获取体验课报告学生信息接口错误
        GET_FREE_LESSON_REPORT_TEACHER_INFO_ERR = 2110, //获取体验课报告导师信息接口错误
        GET_FREE_LESSONS_TEACH_IDEA_ERR = 2111, //获取体验课导师评语信息接口错误
        POST_FREE_LESSON_LESSONS_INFO_ERR = 2112, //体验课信息获取

        GET_COURSE_PLANS_TODAY_LESSONS_ERR = 2201, //获取今日课程列表接口错误
        GET_COURSE_PLANS_LIST_ERR = 2202, //获取课程表列表接口错误
        GET_COURSE_PLAN_LESSON_PLAYBACKS_ERR = 2203, //获取课程回放接口错误
        GET_COURSE_PLAN_LESSON_PRACTICES_ERR = 2204, //获取课程课下练习接口错误
        POST_COURSE_PLAN_LESSON_ANSWERS_ERR = 2205, //提交课程课下练习接口错误
        GET_COURSE_PLAN_LESSON_ANSWER_STATUSES_ERR = 2206, //获取课程练习题完成状态接口错误
        GET_COURSE_PLAN_LESSON_REPORT_STATUSES_ERR = 2207, //获取课程练习报告列表接口错误
        GET_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR = 2208, //获取课程报告详情接口错误
        GET_COURSE_PLAN_LESSON_REPORT_STUDENT_INFO_ERR = 2209, //获取课程报告学生信息接口错误
        GET_COURSE_PLAN_LESSON_REPORT_TEACHER_INFO_ERR = 2210, //获取课程报告导师信息接口错误

        /// <summary>
        /// User-center codes run without gaps from 2301 to 2323.
        /// </summary>
        POST_USER_CENTER_BASIC_INFO_ERR = 2301, //用户基本信息保存接口错误
        GET_USER_CENTER_BASIC_INFO_ERR = 2302, //用户基本信息获取接口错误
        PUT_USER_CENTER_AVATAR_ERR = 2303, //用户头像更换接口错误
        PUT_USER_CENTER_PASSWORD_ERR = 2304, //修改密码接口错误
        POST_USER_CENTER_BIND_PHONE_VCODES_ERR = 2305, //修改/绑定用户手机号接口错误
        POST_USER_CENTER_BIND_PHONE_ERR = 2306, //修改/绑定用户手机号接口错误
        POST_USER_CENTER_HI_ERR = 2307, //新用户发消息接口错误
        GET_USER_CENTER_INVITATION_CODE_ERR = 2308, //获取邀请码接口错误
        POST_USER_CENTER_DAILY_GIFTS_STUDY_BEANS_ERR = 2309, //领取话费书豆接口错误
        GET_USER_CENTER_COMMUNICATION_INFO_ERR = 2310, //获取沟通平台接口错误
        PUT_USER_CENTER_BASIC_INFO_ERR = 2311, //修改用户基本信息接口错误
        GET_USER_FOLLOWER_INFO_ERR = 2312, //获取关注公众号接口错误
        GET_USER_EXTEND_STAT_INFO_ERR = 2313, //获取用户统计扩展信息接口错误
        GET_USER_CENTER_TASKS_ERR = 2314, //获取用户活动领取情况接口错误
        GET_USER_CENTER_TODAY_CREDIT_INFO_ERR = 2315, //获取用户上课情况及收入变化情况接口错误
        POST_USER_CENTER_LEARN_INFO_ERR = 2316, //用户上课记录接口错误
        GET_USER_CENTER_WECHAT_OPENID_ERR = 2317, //获取用户微信openid接口错误
        GET_USER_DELIVERY_INFO_ERR = 2318, //用户获取卡券邮寄地址接口错误
        PUT_USER_DELIVERY_INFO_ERR = 2319, //用户修改卡券邮寄地址接口错误
        POST_USER_CENTER_BIND_INVITE_CODE_ERR = 2320, //绑定邀请码接口错误
        PUT_USER_CENTER_NOTIFY_ERR = 2321, //更改某个微信通知类型是否接收通知
        POST_USER_WECHAT_TEMPLATE_SUBSCRIBE_ERR = 2322, //一次性请求发送微信模板消息权限
        GET_USER_YEAR_REPORT_ERR = 2323, //获取年报

        /// <summary>
        /// Lesson codes run from 2401 to 2418. GET_COURSEWARE_INFO at 2417 has no _ERR ending,
        /// unlike its neighbours.
        /// </summary>
        GET_LESSONS_TIMETABLE_ERR = 2401, //获取选课表接口错误
        GET_LESSONS_FD_REPORT_QUESTION_ERR = 2402, //获取辅导报告问题接口错误
        GET_LESSONS_HISTORICAL_LESSONS_ERR = 2403, //获取历史课时和课程包接口错误
        GET_LESSONS_LITE_HISTORICAL_LESSONS_ERR = 2404, //获取历史课时和课程包简版接口错误
        GET_LESSONS_TIMETABLE_LENGTH_ERR = 2405, //获取可选课排表数量
        GET_LESSONS_FD_REPORT_BASIC_INFO_ERR = 2406, // 获取报告基本信息
        GET_LESSONS_TEACHER_JUDGEMENT_ERR = 2407, // 获取导师对课程的评价
        GET_LESSONS_INTERACTION_STATISTICS_ERR = 2408, // 获取课堂互动统计
        GET_LESSONS_CREDIT_INFO_ERR = 2409, // 获取学分信息
        GET_LESSONS_KNOWLEDGE_PROGRESS_ERR = 2410, // 获取课程讲解进度
        GET_LESSONS_DIAGNOSIS_AND_SUGGESTION_ERR = 2411, // 获取诊断和建议
        GET_LESSONS_LAST_LESSON_ERR = 2412, // 获取上节课
        GET_LESSONS_DETAIL_ERR = 2413, // 精品课详情
        POST_LESSON_REPORT_TOKEN_VERIFY_ERR = 2414, // 据报告Token获取用户ID
        GET_LESSON_STATUS_ERR = 2415, // 课程状态
        GET_STUDENTS_LESSON_VIDEO_AUTH_ERR = 2416, // 获取课程视频授权
        GET_COURSEWARE_INFO = 2417, // 获取课程课件
        GET_SOFTWARE_CHECK_LESSON_VIDEO_AUTH_ERR = 2418, // 获取课程课件

        /// <summary>
        /// Only two codes, 2501 and 2502, are defined in the 25xx family.
        /// </summary>
        GET_QA_LESSON_POST_LESSON_REPORT_ERR = 2501, //获取直播课的课件课后笔记以及相关的聊天记录信息，相关的聊天记录默认15分钟
        GET_QA_LESSON_PLAYBACKS_ERR = 2502, //根据sessionId获取直播课的回放视频信息

        GET_MESSAGES_CONTACTS_ERR = 2601, //获取聊天列表接口错误
        GET_MESSAGES_CHATS_ERR = 2602, //获取聊天记录接口错误
        GET_MESSAGES_CONTACTS_RPC_ERR = 2603, //获取用户聊天列表接口错误
        GET_MESSAGES_RECORDS_RPC_ERR = 2604, //获取聊天记录接口错误
        GET_MESSAGES_RECORDS_RPC_BY_USERNAME_ERR = 2605, //获取聊天记录接口错误
        GET_MESSAGES_RECORDS_RPC_BY_MSG_IDS_ERR = 2606, //根据消息ID列表获取聊天记录接口错误

        GET_TEACHERS_FILTERED_LIST_ERR = 2701, //获取老师列表接口错误
        GET_TEACHERS_SEARCHED_LIST_ERR = 2702, //获取搜索老师列表接口错误
        GET_TEACHERS_BASIC_INFO_LIST_ERR = 2703, //根据老师ID列表获取老师基本信息接口错误
        GET_TEACHER_ERR = 2704,  // 根据老师ID获取老师详情接口错误
        GET_TEACHER_STUDENT_JUDGEMENTS_ERR = 2705, //根据ID获取历史学生评价
        POST_TEACHERS_USERNAME_CONVERSION_ERR = 2706, //根据平台username获取聊天平台username
        POST_CONVERT_TEACHER_USERNAME_TO_ID_ERR = 2707, //根据平台聊天client id转换为老师id
        GET_TEACHER_BASIC_INFO_BY_USERNAME_ERR = 2708, //根据username获取老师数据
        GET_BOUND_RELATIONSHIP_TEACHER_ERR = 2709, //获取绑定关系老师(仅用于消息平台)
        GET_TEACHER_TIME_TABLE_ERR = 2710, //获取老师的日历
        GET_TEACHER_EXACT_FREE_PERIOD_ERR = 2711, //获取老师的空闲时间
        GET_TEACHER_SHOW_ON_WEBSITE_ERR = 2712, //仅官网接口: 获取老师的显示真实头像
        GET_TEACHER_VIDEO_AUTH_ERR = 2713, //获取真人视频鉴权信息

        /// <summary>
        /// Payment codes run without gaps from 2801 to 2832, the longest block in this enum.
        /// </summary>
        GET_PAYMENTS_GOODS_LIST_ERR = 2801, //获取商品列表接口错误
        POST_PAYMENTS_ERR = 2802, //下单支付接口错误
        DELETE_PAYMENT_ERR = 2803, //上传支付结果接口错误
        GET_PAYMENT_STATUS_ERR = 2804, //查询支付状态接口错误
        GET_PAYMENTS_FEES_RECORDS_ERR =2805, //话费记录接口错误
        GET_PAYMENTS_STUDY_BEANS_RECORDS_ERR =2806, //获取书豆记录接口错误
        GET_PAYMENTS_POINTS_RECORDS_ERR = 2807, //获取积分记录接口错误
        GET_PAYMENTS_PERIODS_RECORDS_ERR = 2808, //获取有效期记录接口错误
        POST_PAYMENTS_WECHAT_PAY_NOTIFICATION_APP_ERR = 2809, //微信支付结果回调app接口错误
        POST_PAYMENTS_WECHAT_PAY_NOTIFICATION_QR_ERR = 2810, //微信支付结果回调app接口错误
        POST_PAYMENTS_ALI_PAY_NOTIFICATION_APP_ERR = 2811, //支付宝支付结果回调app接口错误
        POST_PAYMENTS_ALI_PAY_NOTIFICATION_WEB_ERR = 2812, //支付宝支付结果回调主站接口错误
        POST_PAYMENTS_ALI_PAY_NOTIFICATION_QR_ERR = 2813, //支付宝支付结果回调主站接口错误
        POST_PAYMENTS_TEN_PAY_NOTIFICATION_WEB_ERR = 2814, //腾讯支付结果回调主站接口错误
        GET_PAYMENTS_TRANSACTIONS_RECORDS_ERR = 2815, //获取交易记录接口错误
        POST_PAYMENTS_WECHAT_PAY_NOTIFICATION_IXLANO_APP_ERR = 2816, //获取微信支付结果回调APP接口错误
        POST_PAYMENTS_WECHAT_PAY_NOTIFICATION_MINI_PROGRAM_ERR = 2817, //微信支付结果回调小程序接口错误
        GET_PAYMENTS_CREDITS_RECORDS_ERR = 2818,  // 获取学分记录
        GET_PAYMENTS_STUDENT_ASSETS_BRIEF_ERR = 2819, //学生资产获取
        POST_PAYMENTS_WECHAT_PAY_NOTIFICATION_OFFICIAL_ACCOUNTS_ERR = 2820,  // 微信公众号支付回调
        POST_PAYMENTS_WECHAT_PAY_NOTIFICATION_IXLANO_PARENT_APP_ERR = 2821,  // 请求微信支付
        POST_PAYMENTS_WECHAT_PAY_NOTIFICATION_CLASS_MANAGER_MINI_PROGRAM_ERR = 2822,  // 教务小程序支付
        POST_APPLET_PAYMENTS_ERR = 2823,    // 小程序下单支付
        GET_PAYMENT_CONTRACTS_ERR = 2824,    // 获取待签署合同接口错误
        GET_PAYMENT_CONTRACT_INFO_ERR = 2825, // 获取合同信息接口错误
        GET_PAYMENT_CONTRACT_CONFIRM_STATUS_ERR = 2826, // 获取签署详情接口错误
        PUT_PAYMENT_CONTRACT_CONFIRM_STATUS_ERR = 2827, // 确认签署接口错误
        POST_PAYMENTS_PACKAGE_PLAN_ERR = 2828,  // 腾讯云组合套餐支付
        GET_PAYMENTS_PERIODS_RECORDS_DETAIL_ERR = 2829, // 获取有效期记录结算积分明细
        POST_PAYMENTS_PACKAGE_EXCHANGE_ERR = 2830, // 腾讯云新版兑换套餐下单
        POST_PAYMENTS_CMBC_NOTIFICATION_ERR = 2831, // 腾讯支付-招商银行分期后端回调
        POST_PAYMENTS_FORCE_ERR = 2832, // 创建订单


        /// <summary>
        /// Config codes 2901–2912 are followed directly by the 30xx playback block, with no blank
        /// line between them.
        /// </summary>
        GET_CONFIG_KS3_AUTHORIZATION_POST_POLICY_ERR = 2901, //获取对象存储授权链接和policy信息接口错误
        GET_CONFIG_SUBJECT_CLASSIFICATION_ERR = 2902, //获取题目的主类别以及子类别接口错误
        POST_CONFIG_KS3_AUTHORIZATION_URLS_ERR = 2903, //批量获取对象存储授权链接接口错误
        GET_CONFIG_HXKJ_SUBJECT_CLASSIFICATION_ERR = 2904, //获取题目科目(三级列表)
        GET_CONFIG_LOCATION_INFO_ERR = 2905, //获取本机的地理位置信息
        GET_SERVER_CONFIG_OF_CLIENT_ERR = 2906, //获取客户端所需的资源地址信息
        GET_FP_SERVER_INFO_ERR = 2907, //获取fingerprint.js所用到的服务器地址
        GET_SESSION_EXTEND_INFO_ERR = 2908, //获取课程的额外信息
        GET_CONFIG_LOCATION_INFO_V2_ERR = 2909, //获取本机的地理位置信息（新版）
        GET_CONFIG_GATES_ERR = 2910, //获取网关列表
        GET_CONFIG_ROOM_TOKEN_ERR = 2911, //获取房间token
        GET_CONFIG_ENTER_CLASSROOM_ERR = 2912, // 获取进入教室信息
        GET_PLAYBACKS_LIST_ERR = 3001,  // 获取回放列表
        GET_PLAYBACKS_RECOMMENDED_PLAYBACKS_ERR = 3002, // 获取推荐回放列表
        POST_PLAYBACKS_JUDGEMENT_ERR = 3003, // 给课程回放打分
        POST_PLAYBACK_PAYOFF_ERR = 3004, // 兑换回放
        POST_PLAYBACKS_PICTURES_ERR = 3005, // 上传回放页面
        POST_PLAYBACKS_USED_PICTURES_ERR = 3006, // 使用回放页面
        GET_PLAYBACK_INFO_BY_ERR = 3007, // 根据渠道和id获取回放信息
        POST_PLAYBACK_REWARD_ERR = 3008, // 打赏老师
        GET_PLAYBACKS_INFO_ERR = 3009, // 获取精品课回放列表
        GET_PLAYBACKS_RECENT_JUDGEMENT_ERR = 3010, // b.3000.2 获取最近评论老师的课程

        /// <summary>
        /// Blocks from 31xx to 39xx follow the same scheme: appointments 31xx, homework 32xx,
        /// session resources 33xx, formal lessons 34xx, evaluations 35xx, tasks 36xx, packages
        /// 37xx, 38xx and 39xx.
        /// </summary>
        POST_APPOINTMENTS_ERR = 3101, //添加待预约课时接口错误
        POST_APPOINTMENTS_LIGHT_WEIGHT_ERR = 3102, //添加待预约课时-轻量版接口错误
        GET_APPOINTMENTS_INFO_ERR = 3103, //查询待预约课时信息接口错误

        GET_HOMEWORK_LIST_ERR = 3201, //获取作业列表接口错误
        POST_HOMEWORK_ANSWER_ERR = 3202, //提交作业接口错误
        GET_HOMEWORK_REPORT_ERR = 3203, //获取作业分析报告接口错误
        GET_HOMEWORK_QUESTIONS_ERR = 3204, //获取作业题目列表接口错误
        GET_HOMEWORK_QUESTIONS_V2_ERR = 3205, //获取作业题目列表接口错误
        GET_HOMEWORK_FILE_HOMEWORK_INFO_ERR = 3206, //获取作业视频地址接口错误
        GET_HOMEWORK_HOMEWORK_INFO_ERR = 3207, // 获取作业信息接口错误

        PATCH_SESSION_RESOURCE_PICTURE_INFO_ERR = 3301, //修改课程资源页片信息接口错误

        GET_FORMAL_LESSON_LIST_ERR = 3401, //获取正式课列表接口错误
        GET_FORMAL_LESSON_PLAYBACKS_ERR = 3402, //获取正式课回放接口错误
        POST_FORMAL_LESSON_LESSONS_INFO_ERR = 3403, //正式课程信息接口错误
        POST_FORMAL_LESSON_TIMETABLE_ERR = 3404, //正式课约课接口错误
        POST_FORMAL_LESSON_TIMETABLES_NO_AUTH_ERR = 3405, //未登录或者未绑定学生账号
        POST_FORMAL_LESSON_TIMETABLES_TEACHER_TIME_CONFLICT_ERR = 3406, //当前教师课时冲突
        POST_FORMAL_LESSON_TIMETABLES_STUDENT_TIME_CONFLICT_ERR = 3407, //当前学生课时冲突
        POST_FORMAL_LESSON_TIMETABLES_STUDENT_TEACHER_NO_FREE_TIME = 3408, //当老师老师空闲时间不够
        POST_FORMAL_LESSON_TIMETABLES_REMAIN_PERIOD_NOT_ENOUGH = 3409, //老师老师空闲时间不够
        POST_FORMAL_LESSON_TIMETABLES_NO_BOUND_ERR = 3410, //当绑定关系超出时间范围
        POST_FORMAL_LESSON_TIMETABLES_CLASS_TOO_CLOSE = 3411, //当老师间隔时间过短
        /// <summary>
        /// Timetable deletion codes resume at 3415. No member has 3412–3414, so casting those
        /// numbers gives an unnamed value.
        /// </summary>
        DELETE_FORMAL_LESSON_TIMETABLE_ERR = 3415, // 删除正式课报错
        DELETE_FORMAL_LESSON_TOO_CLOSE_ERR = 3416, // 删除时间过紧
        DELETE_FORMAL_LESSON_SESSION_EXISTED = 3417, // 课程已经结束不能删除

        POST_EVALUATIONS_STUDENT_COOKIE_ERR = 3501, //保存用户的cookie到数据库接口错误
        POST_EVALUATIONS_REPORT_ID_ERR = 3502, //保存用户Id到report_id失败的错误信息接口错误
        GET_EVALUATIONS_KNOWLEDGE_ANALYSES_ERR = 3503, //获取知识点分析报告
        GET_EVALUATIONS_INTERACTION_STATISTICS_ERR = 3504, //获取课堂互动统计
        GET_EVALUATIONS_SUBJECT_LEVEL_ERR = 3505, //学科水平分析
        GET_EVALUATIONS_COURSE_PLAN_ERR = 3506, //根据查询课程计划
        GET_EVALUATIONS_TARGET_ERR = 3507, //根据查询个性化目标
        GET_EVALUATIONS_PATH_ERR = 3508, //根据查询个性化路径
        GET_EVALUATIONS_STUDY_ANALYSIS_ERR = 3509, //根据查询学习情况
        GET_EVALUATIONS_BILL_ERR = 3510, //根据查询课程清单
        GET_EVALUATIONS_SAYS_ERR = 3511, //查询导师说
        GET_BOUND_TEACHERS_ERR = 3512, //获取绑定导师
        GET_CLASS_MANAGER_SUBJECT_LEVEL_ERR = 3513, //课业水平分析
        GET_EVALUATIONS_OPERATOR_INFO_ERR = 3514, //考试答题情况
        POST_EVALUATIONS_AUTH_CHECK_ERR = 3515, //检查验证权限
        POST_EVALUATIONS_FREE_LESSON_TRINITY_REPORT_ERR = 3516,  // 获取报告数据

        POST_TASK_OPERATION_ERR = 3601, //提交课程任务操作结果接口错误
        GET_TASKS_INFO_ERR = 3602, // 获取任务信息
        POST_CLASS_TASK_OPERATION_ERR = 3603,
        GET_TASKS_INFO_BY_OPERATION_ERR = 3604,

        GET_AVAIL_CLASS_PACKAGE_PLAN_ERR = 3701, // 获取可获取的课包方案
        GET_PENDNG_ORDER_ERR = 3702, // 获取待支付订单
        GET_TEACHING_PACKAGE_LIST_ERR = 3703, // 所有课包课程列表
        GET_TEACHING_PACKAGE_MINI_CLASS_ERR = 3704, // 打赏老师
        GET_TEACHING_PACKAGE_SUBJECTS_ERR = 3705, // 课包科目列表
        GET_TEACHING_CLASS_PACKAGE_INFO_ERR = 3706, // 课包信息

        GET_SERVICE_WXMP_STUDENT_INFO_ERR = 3801, // 公众号获取绑定信息接口批量错误
        PUT_SERVICE_WXMP_CONFIRM_STATUS_ERR = 3802, // 校验当前用户正在绑定的openid是否合法
        POST_SERVICE_WXMP_BIND_STUDENT_ERR = 3803, // 绑定学生
        /// <summary>
        /// These three count down from the top of the 38xx block (3899, 3898, 3897), away from the
        /// 3801–3803 endpoint codes.
        /// </summary>
        SERVICE_WXMP_ALREADY_EXIST_BIND_STUDENT_ERR = 3897,  // 已经存在微信公众号绑定的学生
        SERVICE_WXMP_VERSION_NOT_MATCH_ERR = 3898, // 微信公众号版本号不匹配
        SERVICE_WXMP_NOT_FOUND_ERR = 3899,  // 获取不到教师或学生管理信息

        GET_GOCP_BANNER_INFO_ERR = 3901,  // 获取banner信息
        GET_GOCP_LIST_ERR = 3902,  // 获取课包列表
        GET_GOCP_INFO_ERR = 3903,  // 获取课包信息
        GET_GOCP_ORDER_LIST_ERR = 3904, // 获取课包订单列表

        /// <summary>
        /// Only 4001 and 4002 are defined in the 40xx family.
        /// </summary>
        POST_STUDENT_CLASSROOM_CHECK_ERR = 4001,  // 学生进入教室预检查失败
        GET_STUDENT_CLASSROOM_TOKEN_ERR = 4002,  // 获取房间tokne

        /// <summary>
        /// TIMETABLE_NOT_EXIST and CLASSROOM_CLOSED share 5001 and 5002 with POST_CAPTCHA_ERR and
        /// POST_CAPTCHA_SLIDER_ERR further down. Members with equal values compare equal, and a
        /// switch can have a case label for only one name per value. ToString of 5001 or 5002
        /// returns one of the two names.
        /// </summary>
        TIMETABLE_NOT_EXIST = 5001,  // 课程不存在
        CLASSROOM_CLOSED = 5002,  // 教室关闭
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 5003,  // 不在教室进入范围
        STUDENT_DISABLED = 5004,  // 学生账号失效
        TEACHER_DISABLED = 5005,  // 教师账号失效
        NO_BOUND_RELATIONSHIP = 5006, // 学生老师没有绑定关系


        /// <summary>
        /// Stage-evaluation codes run from 4101 to 4109, after the 50xx block in source order.
        /// Source order has no effect on values.
        /// </summary>
        GET_STAGE_EVALUTION_SUBJECT_ERR = 4101, //阶段测评科目接口
        GET_STAGE_EVALUTION_LIST_ERR = 4102, //阶段测评列表接口
        GET_STAGE_EVALUTION_QUSTIONS_ERR = 4103, //阶段测评题目列表接口
        COMMIT_STAGE_EVALUTION_QUSTIONS_ERR = 4104, //交卷接口
        GET_STAGE_EVALUATION_REPORT_ERR = 4105, //阶段测评报告接口
        GET_STAGE_EVALUATION_REPORT_PERFORMANCE_ERR = 4106, //阶段测评报告教师评价接口
        GET_AFTER_CLASS_TASK_ERR = 4107, //课后任务
        POST_STAGE_EVALUATION_REPORT_TOKEN_VERIFY_ERR = 4108,  // 据报告Token获取用户ID
        COMMIT_STAGE_EVALUTION_OUT_DEADLINE = 4109,  // 已过/不在可做题时间


        /// <summary>
        /// Codes 4201–4212 have no _ERR ending on their names.
        /// </summary>
        GET_LINE_LIST = 4201, //获取专线报告列表接口
        GET_EVENT_LIST = 4202, //获取专线报告专家报告/辅导报告列表接口
        GET_EXAMPAPERSTATISTICSTABS = 4203, // 考试列表
        GET_EXAMPAPERSTATISTICSMANY = 4204, // 考核信息
        GET_EXAMPAPERSTATISTICS = 4205, // 考核详情
        GET_OUTLINELIST = 4206, // 高频考点列表
        GET_REGIONEXAMSTATISTICS = 4207, // 当前区域几次考试统计
        GET_REGIONEXAMSTATISTICSKNLIST = 4208, // 当前区域知识点统计列表
        GET_REGIONEXAMSTATISTICSQUESTIONLIST = 4209, // 列表
        GET_OUTLINE_ARTICEL_LIST = 4210,  // 文章视频列表
        GET_EXAMPAPERS_INFO = 4211,  // 题目信息
        GET_DOWNLOAD_TRANSFER = 4212,  // 获取下载链接

        /// <summary>
        /// 4401, 4501–4502 and 4601–4612 each form their own family.
        /// </summary>
        GET_PACKAGE_PLAN_LIST_ERR = 4401, //套餐包兑换接口错误
        GET_PRICE_CONFIG_ERR = 4501, //获取价格配置表接口错误
        GET_PRICE_CONFIG_DISCOUNT_ERR = 4502, //获取价格折扣配置表接口错误
        GET_ORDER_LIST_ERR = 4601, //获取订单列表接口错误
        GET_ORDER_DETAIL_ERR = 4602, //获取订单详情接口错误
        POST_ORDER_APPLY_BACK_ERR = 4603, //订单申请退费
        GET_ORDER_CONSUME_LIST_ERR = 4604, //筛选近一年的课程包档期事件
        GET_ORDER_CONSUME_DETAIL_JIESUAN_ERR = 4605, //事件详情-结算
        GET_ORDER_CONSUME_DETAIL_BACK_ERR = 4606, //事件详情-退费
        GET_ORDER_CONSUME_DETAIL_REFUND_ERR = 4607, //事件详情-退款
        GET_ORDER_CONSUME_DETAIL_CHANGE_ERR = 4608, //事件详情-变更
        GET_ORDER_CONSUME_DETAIL_TRANSFER_ERR = 4609, //事件详情-转让
        GET_ORDER_AFTER_SALE_LIST_ERR = 4610, //售后申请记录列表 补偿
        GET_ORDER_AFTER_SALE_DETAIL_ERR = 4611, //售后申请记录详情 补偿
        GET_ORDER_CONSUME_DETAIL_UPGRADED6040_ERR = 4612, //事件详情-退费
        /// <summary>
        /// The numbering jumps from 4612 to 4633, so no member has 4613–4632.
        /// </summary>
        GET_ORDER_UPGRADED6040_ALREADY_CHANGE = 4633,  // 当天课堂已经改过正负课
        POST_ORDER_UPGRADED6040_ERR = 4634,  // 提交改课申请错误
        POST_ORDER_UPGRADED6040_ERR_NOT_ENOUGH = 4635,  // 待生效课时足额

        GET_ADS_LIST_ERR = 4701, //广告列表接口请求错误
        POST_ADS_CLICK_ERR = 4702, //广告点击上报接口请求错误

        /// <summary>
        /// These count down from 9999. They are listed before the 48xx block, which does not change
        /// their values.
        /// </summary>
        INVITATION_INVALID_CODE = 9999, //无效的邀请码
        INVITATION_INVITED = 9998, // 被邀请过
        INVITATION_NOT_NEW = 9997,// 已经领取过

        /// <summary>
        /// 4801 and 4802 have identical trailing comments, but they are separate values.
        /// </summary>
        POST_LOG_SERV_PERMISSION_ERR = 4801, // 检查打印日志返回错误
        POST_LOG_SERV_ACTION_ERR = 4802, // 检查打印日志返回错误

        /// <summary>
        /// Codes 4901–4903 form the 49xx family.
        /// </summary>
        GET_SOFTWARE_CHECK_LESSON_LIST_ERR = 4901,  // 课程列表
        GET_SOFTWARE_CHECK_LESSON_PLAYBACKS_ERR = 4902,  // 课程回放
        GET_SOFTWARE_CHECK_LESSON_INFO_ERR = 4903,  // 课程介绍

        /// <summary>
        /// The same numbers, 5001 and 5002, are also used by TIMETABLE_NOT_EXIST and
        /// CLASSROOM_CLOSED above.
        /// </summary>
        POST_CAPTCHA_ERR = 5001, // 验证码位置校验
        POST_CAPTCHA_SLIDER_ERR = 5002, // 滑块校验

        
    }
}
