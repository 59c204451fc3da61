/*
 * Defines enums for a teacher-side API layer. TeacherErrorCodes is one large table of int result
 * codes, laid out in numbered ranges of about a hundred values each. Two further enums hold
 * online-status values. TeacherHelpQuestion and TeacherHelpAnswer pair help questions with their
 * answers by position. Display text sits in DescriptionAttribute values, which the
 * System.ComponentModel import makes available and which can be read back through reflection. No
 * logic lives here: the meaning of each value rests on its number, so renumbering a member changes
 * every value stored, compared or received for it.
 */
using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Int-backed result codes. A member with no initializer takes the previous member's value plus
    /// one, so inserting or removing a member in a range shifts every later implicit value in that
    /// range until the next explicit initializer. Add new members at the end of a range, or give
    /// them explicit numbers.
    /// </summary>
    public enum TeacherErrorCodes
    {
        /// <summary>
        /// The three negative codes lie below SUCCESS and outside every positive range, so a test
        /// such as code &lt; 0 picks out exactly these three.
        /// </summary>
        PARAM_ERROR = -1,
        NET_EXCEPTION = -100,
        JSON_ERROR = -200,
        /// <summary>
        /// 成功
        /// </summary>
        SUCCESS = 0,
        /// <summary>
        /// At 1, this code sits between SUCCESS and the 1000-series general codes, so a check for
        /// code != SUCCESS counts it alongside real errors.
        /// </summary>
        NO_ITEM_NOW = 1,
        /// <summary>
        /// 接口内部异常
        /// </summary>
        INTERNAL_ERR = 1000,
        /// <summary>
        /// 缺少该参数
        /// </summary>
        PARAM_ERR = 1001,
        /// <summary>
        /// 全局拦截错误
        /// </summary>
        GLOBAL_ERR = 1002,
        /// <summary>
        /// 没有权限
        /// </summary>
        NO_RIGHTS = 1003,
        /// <summary>
        /// 重复操作
        /// </summary>
        ALREADY_EXISTS = 1004,
        /// <summary>
        /// 身份验证失败
        /// </summary>
        AUTH_FAIL = 1005,
        /// <summary>
        /// 不存在（课程包，学习计划等）
        /// </summary>
        NOT_FOUND = 1006,
        /// <summary>
        /// 操作不合法，未校验通过（比如id没按要求）（无法正确获取输入，比如id不匹配导致无法获取相应数据）
        /// </summary>
        NOT_MATCH = 1007,
        /// <summary>
        /// 资源被占用
        /// </summary>
        OCCUPIED = 1008,
        /// <summary>
        /// 插口已经废弃，webapi升级通知
        /// </summary>
        API_CLOSED = 1009,
        /// <summary>
        /// 手机号/密码 格式异常
        /// </summary>
        PASSWORD_FORMAT_WRONG = 1010,
        /// <summary>
        /// 课程包不足
        /// </summary>
        NOT_ENOUGH = 1011,
        /// <summary>
        /// Cookie失效
        /// </summary>
        INVALID_COOKIE = 1101,

        /// <summary>
        /// From here on, each block of codes starts at an explicit hundred (2001, 2101, 2201 and so
        /// on) and counts up implicitly. For example, PUT_COURSE_PLAN_COURSE_SCHEDULE_ERR is 2002
        /// and POST_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR is 2003.
        /// </summary>
        GET_COURSE_PLAN_ERR = 2001,
        PUT_COURSE_PLAN_COURSE_SCHEDULE_ERR,
        POST_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR,
        GET_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR,
        POST_COURSE_PLAN_LESSON_PREPARATION_ERR,
        GET_COURSE_PLAN_LESSON_PREPARATION_ERR,
        GET_COURSE_PLAN_LESSON_ERR,
        POST_COURSE_PLANS_ERR,
        GET_COURSE_PLAN_KNOWLEDGE_PROGRESS_ERR,
        GET_COURSE_PLAN_JOURNALS_LIST_ERR,
        POST_COURSE_PLAN_LESSON_LESSON_JOURNAL_ERR,
        GET_COURSE_PLAN_LESSON_LESSON_JOURNAL_ERR,
        GET_COURSE_PLAN_KNOWLEDGE_PROGRESSES_LIST_ERR,
        POST_COURSE_PLAN_KNOWLEDGE_PROGRESS_ERR,
        PUT_COURSE_PLAN_KNOWLEDGE_PROGRESS_ERR,
        POST_COURSE_PLAN_TIMETABLE_ERR,
        DELETE_COURSE_PLAN_TIMETABLE_ERR,
        GET_COURSE_PLAN_LESSON_PLAYBACKS_ERR,
        GET_COURSE_PLAN_SUBJECT_ERR,
        PUT_COURSE_PLAN_SUBJECT_ERR,
        GET_COURSE_PLAN_LESSON_REPORT_STUDENT_INFO_ERR,
        GET_COURSE_PLAN_LESSON_REPORT_TEACHER_INFO_ERR,
        /// <summary>
        /// Counting 23 members from 2001 makes this value 2023. That leaves room below the 2101
        /// block.
        /// </summary>
        GET_COURSE_PLAN_JOURNALS_LIST_V2_ERR,
        /// <summary>
        /// This block runs 2101 through 2108 at GET_KB_KNOWLEDGE_TREE_ALL_NODE_INFO_ERR. The
        /// explicit 2119 below then skips 2109 to 2118.
        /// </summary>
        GET_KB_BOOK_TREE_ERR = 2101,
        GET_KB_BOOK_KNOWLEDGE_POINTS_ERR,
        GET_KB_KNOWLEDGE_POINT_COURSEWARE_ERR,
        GET_KB_KNOWLEDGE_POINT_BASIC_INFO_ERR,
        GET_KB_KB_KNOWLEDGE_POINT_FILTERS_ERR,
        GET_KB_KB_KNOWLEDGE_POINT_QUESTIONS_ERR,
        GET_KB_KNOWLEDGE_TREE_ERR,
        GET_KB_KNOWLEDGE_TREE_ALL_NODE_INFO_ERR,
        GET_KB_KNOWLEDGE_REGIONS_SIMPLE_ERR = 2119,
        GET_KB_KN_POINT_FILTERS_ERR,
        GET_QUESTIONS_BY_IDS_ERR,
        GET_DMP_BOOK_TREE_ERR,
        GET_DMP_BOOK_KNOWLEDGE_POINTS_ERR,
        GET_KB_KNOWLEDGE_POINTS_BASIC_INFO_ERR,
        GET_DMP_KNOWLEDGE_TREE_ALL_NODE_INFO_ERR,
        /// <summary>
        /// Runs 2201 to 2208. The explicit 2210 skips 2209, and 2251 starts a separate sub-range
        /// for the v2 timetable.
        /// </summary>
        GET_LESSONS_TIMETABLE_ERR = 2201,
        GET_LESSONS_HISTORICAL_LESSONS_ERR,
        GET_LESSONS_CURRENT_LESSON_ERR,
        GET_LESSONS_FD_REPORT_PIC_INFO_ERR,
        GET_LESSONS_FD_REPORT_QUESTION_ERR,
        GET_LESSONS_FD_REPORT_KNOWLEDGE_POINT_INFO_ERR,
        POST_LESSON_TEACHER_MANAGER_JUDGEMENT_ERR,
        GET_LESSONS_LIGHT_WEIGHT_HISTORICAL_LESSONS_ERR,
        GET_LESSONS_TIMETABLE_DETAIL_ERR = 2210,
        GET_LESSONS_TIMETABLE_V2_ERR = 2251,
        /// <summary>
        /// Nineteen members take 2301 through 2319. The v2 follower code is then pinned at 2351
        /// instead of following on.
        /// </summary>
        GET_STUDENTS_LIST_ERR = 2301,
        GET_STUDENT_BASIC_INFO_ERR,
        GET_STUDENT_COURSE_PLANS_ERR,
        GET_STUDENT_FREE_LESSONS_ERR,
        GET_STUDENT_ERR,
        GET_STUDENT_BASIC_INFO_LIST_ERR,
        POST_STUDENTS_USERNAME_CONVERSION_ERR,
        GET_STUDENT_IXLANO_REPORT_ERR,
        GET_STUDENTS_LIST_V2_ERR,
        GET_STUDENT_FORMAL_INFOS_ERR,
        GET_STUDENT_FREE_INFOS_ERR,
        GET_STUDENT_FOLLOWER_INFO_ERR,
        GET_FOLLOWER_MANAGER_INFO_ERR,
        GET_STUDENT_RECENT_LESSON_ERR,
        GET_STUDENT_PREV_LESSON_ERR,
        GET_STUDENT_FORMAL_LESSONS_ERR,
        PATCH_STUDENT_GRADE_ERR,
        GET_STUDENT_BASIC_INFO_BY_USERNAME,
        GET_STUDENT_FREE_PERIODS_ERR,
        GET_STUDENT_FOLLOWER_INFO_V2_ERR = 2351,
        /// <summary>
        /// Runs 2401 to 2409, ending at POST_TEACHER_MINI_PROGRAM_SESSION_ERR.
        /// </summary>
        POST_USERS_SESSIONS_ERR = 2401,
        DELETE_USERS_SESSIONS_ERR,
        POST_USERS_SIGN_UP_VCODES_ERR,
        POST_USERS_ERR,
        POST_USERS_RETRIEVING_VCODES_ERR,
        POST_USERS_RETRIEVING_PASSWORD_ERR,
        POST_USERS_CHANGE_PHONE_VCODES_ERR,
        PUT_USERS_NEW_PHONE_ERR,
        POST_TEACHER_MINI_PROGRAM_SESSION_ERR,
        /// <summary>
        /// Takes 2501 to 2505. The jump to 2507 below leaves 2506 unassigned.
        /// </summary>
        GET_USER_CENTER_BASIC_INFO_ERR = 2501,
        GET_USER_CENTER_EXACT_FREE_PERIOD_ERR,
        POST_USER_CENTER_ADD_EXACT_FREE_PERIOD_ERR,
        POST_USER_CENTER_DEL_EXACT_FREE_PERIOD_ERR,
        POST_USER_CENTER_BASIC_INFO_ERR,
        POST_USER_CENTER_TEACHING_INFO_ERR = 2507,
        PUT_USER_CENTER_TEACHING_INFO_ERR,
        GET_USER_CENTER_TEACHING_INFO_ERR,
        POST_USER_CENTER_RECOGNITION_INFO_ERR,
        GET_USER_CENTER_RECOGNITION_INFO_ERR,
        GET_USER_CENTER_RECOGNITION_STATUS_ERR,
        PUT_USER_CENTER_PASSWORD_ERR,
        POST_USER_CENTER_BIND_PHONE_VCODES_ERR,
        POST_USER_CENTER_BIND_PHONE_ERR,
        GET_LEVELS_QA_LEVEL_INFO_ERR,
        GET_LEVELS_FORMAL_LEVEL_INFO_ERR,
        POST_LEVELS_PROMOTION_APPLICATION_ERR,
        /// <summary>
        /// This explicit 2599 sits far above its neighbours. The next line returns the count to
        /// 2519, which directly follows POST_LEVELS_PROMOTION_APPLICATION_ERR at 2518, so both
        /// sides of this member keep one continuous run.
        /// </summary>
        ALREADY_POST_LEVELS_PROMOTION_APPLICATION = 2599,
        /// <summary>
        /// Counting resumes here and runs on to GET_TEACHER_CARD_INFO at 2538. That stays below
        /// 2599, so no value in this block repeats.
        /// </summary>
        PUT_USER_CENTER_AVATAR_ERR = 2519,
        POST_USER_CENTER_HI_ERR,
        PUT_ONLINE_STATUS_ERR,
        GET_USER_CENTER_COMMUNICATION_INFO_ERR,
        POST_USER_CENTER_AUTH_STATUS_ERR,
        PUT_USER_CENTER_BASIC_INFO_ERR,
        GET_USER_CENTER_JUDGEMENT_LIST_ERR,
        GET_USER_CENTER_AVERAGE_SCORE_ERR,
        PATCH_USER_CENTER_FREE_LESSON_AUTH_ERR,
        GET_USER_CENTER_FOLLOWER_INFO_ERR,
        GET_USER_CENTER_IS_BOUND_IXLANO_ERR,
        GET_USER_CENTER_WECHAT_OPENID_ERR,
        GET_USER_CENTER_FREE_PERIOD_LIFE_CYCLE_ERR,
        GET_USER_CENTER_WIDE_FREE_PERIOD_ERR,
        POST_USER_CENTER_WIDE_FREE_PERIOD_ERR,
        GET_USER_CENTER_FREE_PERIOD_EXPIRED_ERR,
        POST_USER_CENTER_EXACT_FREE_PERIOD_EXPIRED_ERR,
        DELETE_USER_CENTER_EXACT_FREE_PERIOD_EXPIRED_ERR,
        PUT_USER_CENTER_FREE_PERIOD_LIFE_CYCLE_ERR,
        GET_TEACHER_CARD_INFO,
        /// <summary>
        /// Runs 2601 to 2615.
        /// </summary>
        POST_FREE_LESSON_POST_LESSON_REPORT_ERR = 2601,
        GET_FREE_LESSON_POST_LESSON_REPORT_ERR,
        POST_FREE_LESSON_PREPARATION_ERR,
        GET_FREE_LESSON_PREPARATION_ERR,
        GET_FREE_LESSON_ERR,
        GET_FREE_LESSON_PLAYBACKS_ERR,
        GET_FREE_LESSON_REPORT_STUDENT_INFO_ERR,
        GET_FREE_LESSON_REPORT_TEACHER_INFO_ERR,
        GET_FREE_LESSON_LESSON_JOURNAL_ERR,
        POST_FREE_LESSON_LESSON_JOURNAL_ERR,
        POST_FREE_LESSON_JUDGE_TO_BUSINESS_ERR,
        GET_FREE_LESSONS_JUDGE_TO_TEACHER_ERR,
        GET_FREE_LESSONS_TEACH_IDEA_FILTER_ERR,
        GET_FREE_LESSONS_TEACH_IDEA_ERR,
        POST_FREE_LESSON_KN_PROGRESS_ERR,
        /// <summary>
        /// Runs 2701 to 2715. The 2700 range also holds GET_COMMENTS_LIST_ERR at 2712, which simply
        /// continues the count.
        /// </summary>
        GET_CONFIG_KS3_AUTHORIZATION_POST_POLICY_ERR = 2701,
        POST_CONFIG_KS3_AUTHORIZATION_URLS_ERR,
        GET_CONFIG_LIVE_SERVER_ERR,
        GET_CONFIG_MSG_SERVER_ERR,
        GET_CONFIG_LOCATION_INFO_ERR,
        GET_FP_SERVER_INFO_ERR,
        GET_SERVER_CONFIG_OF_CLIENT_ERR,
        GET_CONFIG_GATES_ERR,
        GET_CONFIG_ROOM_TOKEN_ERR,
        GET_CONFIG_CANCEL_LESSON_INFO_ERR,
        GET_CONFIG_APPOINTMENT_LESSON_ERR,
        GET_COMMENTS_LIST_ERR,
        GET_CONFIG_STAGE_EVALUATION_ERR,
        GET_CONFIG_RICH_TEXT_IMAGE_ERR,
        GET_CONFIG_RECOMMEND_QUESTION_ERR,
        /// <summary>
        /// Runs 2801 to 2805.
        /// </summary>
        GET_MESSAGES_CONTACTS_ERR = 2801,
        GET_MESSAGES_CONTACTS_RPC_ERR,
        GET_MESSAGES_RECORDS_RPC_ERR,
        GET_MESSAGES_RECORDS_RPC_BY_USERNAME_ERR,
        GET_MESSAGES_RECORDS_RPC_BY_MSG_IDS_ERR,
        /// <summary>
        /// Runs 2901 to 2908.
        /// </summary>
        GET_RESOURCES_LIST_ERR = 2901,
        POST_RESOURCES_RESOURCE_ERR,
        GET_RESOURCES_RESOURCE_ERR,
        PUT_RESOURCES_RESOURCE_ERR,
        PUT_RESOURCES_RESOURCE_STATUS_ERR,
        PUT_RESOURCES_RESOURCE_FAVORITE_STATUS_ERR,
        GET_RESOURCES_SEARCH_LIST_ERR,
        POST_RESOURCES_RESOURCES_ERR,
        POST_QA_LESSON_POST_LESSON_REPORT_ERR = 3001,
        GET_QA_LESSON_POST_LESSON_REPORT_ERR,
        GET_QA_LESSON_PLAYBACKS_ERR,
        /// <summary>
        /// Runs 3101 to 3107.
        /// </summary>
        GET_PAYMENTS_WITHDRAW_ACCOUNT_ERR = 3101,
        PUT_PAYMENTS_WITHDRAW_ACCOUNT_ERR,
        GET_PAYMENTS_FEES_RECORDS_ERR,
        GET_PAYMENTS_STUDY_BEANS_RECORDS_ERR,
        GET_TRANSACTIONS_FEES_RECORDS_ERR,
        GET_TEACHER_PAYMENTS_ED_POINTS_RECORDS_ERR,
        GET_TEACHER_PERIODS_RECORDS_ERR,
        POST_TEMPLATE_COURSEWARES_MY_COURSEWARES_ERR = 3201,
        GET_TEMPLATE_COURSEWARES_MY_COURSEWARES_LIST_ERR,
        GET_TEMPLATE_COURSEWARES_MY_COURSEWARE_ERR,
        DELETE_TEMPLATE_COURSEWARES_MY_COURSEWARE_ERR,
        PUT_TEMPLATE_COURSEWARES_MY_COURSEWARE_ERR,
        /// <summary>
        /// Runs 3301 to 3314.
        /// </summary>
        GET_PLAYBACKS_LIST_ERR = 3301,
        POST_PLAYBACKS_JUDGEMENT_ERR,
        POST_PLAYBACK_ERR_REPORT_ERR,
        POST_PLAYBACK_FEEDBACK_ERR,
        POST_PLAYBACK_PRAISE_ERR,
        GET_PLAYBACKS_RECOMMENDED_PLAYBACKS_ERR,
        GET_PLAYBACKS_TEACHING_ERR,
        POST_PLAYBACKS_USEDCOURSEWARES_ERR,
        POST_PLAYBACKS_USED_PICTURE_ERR,
        GET_PLAYBACK_INFO_BY_SESSION_ID_ERR,
        POST_PLAYBACK_SHARE_ERR,
        GET_PLAYBACK_SHARE_TOKEN_ERR,
        GET_SESSION_EXTEND_INFO_ERR,
        GET_PLAYBACKS_RECENT_JUDGEMENT_ERR,
        /// <summary>
        /// The four implicit members take 3401 to 3404. The explicit 3406 on
        /// GET_FORMAL_LESSON_LESSON_JOURNAL_ERR leaves 3405 unassigned, and counting then continues
        /// from 3406.
        /// </summary>
        POST_FORMAL_LESSON_JOURNAL_ERR = 3401,
        GET_FORMAL_LESSON_JOURNAL_ERR,
        GET_FORMAL_CHECK_EVALUATION_ERR,
        GET_FORMAL_LESSON_ERR,
        GET_FORMAL_LESSON_LESSON_JOURNAL_ERR = 3406,
        GET_FORMAL_LESSON_PLAYBACKS_ERR,
        GET_FORMAL_LESSON_QUESTIONS_INFO_ERR,
        GET_FORMAL_LESSON_HISTORICAL_KNOWLEDGE_POINTS_LIST_ERR,
        GET_FORMAL_LESSON_KN_POINTS_ERR,
        PUT_FORMAL_LESSON_KN_PROGRESS_ERR,
        DELETE_FORMAL_LESSON_KN_PROGRESS_ERR,
        POST_KN_POINT_ERR,
        GET_FORMAL_LESSON_WHOLE_JUDGEMENT_ERR,
        GET_FORMAL_LESSON_TEACHING_PACKAGE_LIST_ERR,
        POST_FORMAL_LESSON_LESSONS_INFO_ERR,
        GET_FORMAL_LESSON_TEACHING_PACKAGE_BASEINFO_LIST_ERR,
        PUT_FORMAL_LESSON_TEACHING_PACKAGE_UNIT_ORDER_ERR,
        PUT_FORMAL_LESSON_TEACHING_PACKAGE_UNIT_PROJECT_ORDER_ERR,
        DELETE_FORMAL_LESSON_TEACHING_PACKAGE_UNIT_ERR,
        DELETE_FORMAL_LESSON_TEACHING_PACKAGE_UNIT_PROJECT_ERR,
        POST_FORMAL_LESSON_APPOINTMENT_CANCEL_ERR,
        GET_FORMAL_LESSON_APPOINTMENT_CANCEL_ERR,
        GET_FORMAL_LESSON_APPOINTMENT_CANCEL_LIST_ERR,
        GET_FORMAL_LESSON_APPOINTMENT_CANCEL_PUNISHMENT_ERR,
        DELETE_FORMAL_LESSON_APPOINTMENT_CANCEL_ERR,
        GET_TEACHER_VIDEO_AUTH_ERR,
        GET_IS_LEADER_ERR = 3501,
        GET_DIRECTIVE_GROUPS_ERR,
        GET_GROUP_MEMBERS_ERR,
        POST_TEACHER_TEACHING_DATA_ERR = 3601,
        POST_TEACHER_TEACHING_DATA_TREND_ERR,
        POST_GROUP_DATA_OVERVIEW_ERR,
        POST_GROUP_DATA_TREND_ERR,
        POST_GROUP_MEMBER_COMPARED_ERR,
        /// <summary>
        /// Declared before the 3701 block but pinned at 3706, so it fills the slot between
        /// GET_HOMEWORK_REPORT_ERR (3705) and GET_HOMEWORK_RECOMMEND_QUESTIONS_ERR (3707).
        /// Declaration order here does not match numeric order.
        /// </summary>
        GET_HOMEWORK_FILE_HOMEWORK_INFO_ERR = 3706,
        /// <summary>
        /// Resets counting to 3701, so the next four members are 3702 to 3705 and end just below
        /// the explicit 3706 above.
        /// </summary>
        POST_HOMEWORK_ERR = 3701,
        GET_HOMEWORK_LIST_ERR,
        GET_HOMEWORK_QUESTIONS_ERR,
        POST_HOMEWORK_CHECK_ERR,
        GET_HOMEWORK_REPORT_ERR,
        /// <summary>
        /// Restarts at 3707 to step past 3706. The prepared-homework codes that follow run to 3712.
        /// </summary>
        GET_HOMEWORK_RECOMMEND_QUESTIONS_ERR = 3707,
        GET_PREPARED_HOMEWORK_QUESTIONS_ERR,
        POST_PREPARED_HOMEWORK_ERR,
        GET_QUESTIONS_BY_LESSON_ERR,
        GET_PREPARED_HOMEWORK_INFO_ERR,
        PATCH_PREPARED_HOMEWORK_ERR,
        /// <summary>
        /// Runs 3801 to 3817.
        /// </summary>
        POST_RELATED_KNOWLEDGE_POINTS_ERR = 3801,
        POST_ONLINE_COURSEWARES_ERR,
        GET_ONLINE_COURSEWARES_LIST_ERR,
        GET_ONLINE_COURSEWARES_DETAIL_ERR,
        DELETE_ONLINE_COURSEWARES_ERR,
        PUT_ONLINE_COURSEWARES_ERR,
        GET_RELATED_KNOWLEDGE_POINTS_ERR,
        GET_ONLINE_COURSEWARES_PUBLIC_LIST_ERR,
        PUT_ONLINE_COURSEWARE_CATEGORIE_ERR,
        PUT_ONLINE_COURSEWARE_CARDS_ERR,
        PUT_ONLINE_COURSEWARE_RELATED_KNOWLEDGE_POINTS_ERR,
        POST_ONLINE_COURSEWARES_REFERENCE_ERR,
        POST_ONLINE_COURSEWARES_KB_POINT_SYNC_ERR,
        GET_ONLINE_COURSEWARES_KB_POINT_SYNC_LIST_ERR,
        PUT_ONLINE_COURSEWARE_TARGETS_ERR,
        PUT_ONLINE_COURSEWARE_SUMMARIES_ERR,
        POST_ONLINE_COURSEWARE_QUESTIONS_ERR,
        POST_QUESTION_ERR = 3901,
        GET_QUESTIONS_LIST_ERR,
        GET_SELECTED_LIST_ERR,
        PUT_QUESTION_ERR,
        /// <summary>
        /// Runs 4001 to 4014.
        /// </summary>
        GET_COURSE_ERR = 4001,
        GET_COURSE_KNOWLEDGE_PROGRESS_ERR,
        GET_COURSE_KNOWLEDGE_PROGRESSES_LIST_ERR,
        GET_COURSE_JOURNALS_LIST_ERR,
        POST_COURSE_KNOWLEDGE_PROGRESS_ERR,
        POST_TIMETABLE_ERR,
        DELETE_TIMETABLE_ERR,
        GET_COURSE_SUBJECT_ERR,
        PUT_COURSE_SUBJECT_ERR,
        GET_COURSE_ID_ERR,
        PUT_COURSE_KNOWLEDGE_PROGRESS_ERR,
        DELETE_COURSE_KNOWLEDGE_PROGRESS_ERR,
        GET_COURSE_SUBSEQUENT_LESSON_PLAN_ERR,
        PUT_COURSE_SUBSEQUENT_LESSON_PLAN_ERR,
        PATCH_PLAYBACKS_PICTURE_INFO_ERR = 4101,
        GET_LESSON_USED_QUESTIONS_ERR,
        PATCH_SESSION_RESOURCE_SCORE_ERR,
        /// <summary>
        /// Runs 4201 to 4204.
        /// </summary>
        GET_AUTH_SECTION_STATUS_ERR = 4201,
        GET_AUTH_RANDOM_TESTING_QUESTIONS_ERR,
        POST_AUTH_TESTING_QUESTIONS_STATUS_ERR,
        GET_AUTH_TESTING_RECORDS_ERR,
        /// <summary>
        /// The six implicit members take 4301 to 4306, so the explicit 4307 below continues the run
        /// without a gap.
        /// </summary>
        GET_EXAM_ANALYSES_STUDENT_EXAMS_ERR = 4301,
        GET_EXAM_ANALYSES_STUDENT_PAPER_STAT_ERR,
        GET_EXAM_ANALYSES_STUDENT_EXAM_PAPER_QUESTIONS_ERR,
        GET_EXAM_ANALYSES_STUDENT_PAPER_RANK_TREND_ERR,
        GET_EXAM_ANALYSES_STUDENT_PAPER_ANSWER_PICTURE_ERR,
        GET_EXAM_ANALYSES_STUDENT_TOKEN_ERR,
        GET_EXAM_ANALYSES_STUDENT_PAPER_KNOWLEDGE_STAT_ERR = 4307,
        GET_EXAM_ANALYSES_SCHOOL_EXAMS_ERR,
        GET_EXAM_ANALYSES_STUDENT_RED_DOT_STATUS_ERR,
        POST_TASKS_TASK_OPERATION_ERR = 4401,
        POST_TASK_BEYOND_LIMIT,
        POST_TASKS_START_CONSUME_ERR,
        /// <summary>
        /// Runs 4501 to 4508.
        /// </summary>
        POST_FAVORITES_ERR = 4501,
        POST_FAVORITES_NAME_EXISTS_ERR,
        GET_FAVORITES_LIST_ERR,
        POST_FAVORITES_MANAGE_SET_ERR,
        POST_FAVORITES_COLLECT_QUESTION_ERR,
        GET_FAVORITES_QUESTIONS_ERR,
        DELETE_FAVORITES_REMOVE_QUESTION_ERR,
        POST_FAVORITES_CHANGE_FAVORITES_ERR,
        GET_TEACHER_BACKLOG_LIST_ERR = 4901,
        PATCH_TEACHER_BACKLOG_ERR = 4902,
        GET_TRAIN_VIDEOS_ERR = 4701,
        PUT_LOGIN_STATISTICS_ERR = 4801,
        PUT_VIDEO_CLICK_STATISTICS_ERR,
        POST_TEACHER_CLASSROOM_CHECK_ERR = 4901,
        GET_TEACHER_CLASSROOM_TOKEN_ERR,
        DELETE_CLASSROOM_ERR,
        /// <summary>
        /// The 5001 to 5006 codes carry no _ERR suffix but are ordinary members, handled the same
        /// way as the rest.
        /// </summary>
        TIMETABLE_NOT_EXIST = 5001,
        CLASSROOM_CLOSED,
        BEYOND_CLASSROOM_ENTRANCE_RANGE,
        STUDENT_DISABLED,
        TEACHER_DISABLED,
        NO_BOUND_RELATIONSHIP,
        GET_TEACHING_PLAN_FILTER_LIST_ERR = 5101,
        GET_TEACHING_PLAN_SCORE_PLAN_ERR,
        /// <summary>
        /// Runs 5201 to 5204. The next range starts at 5296 and counts up to 5299, so it stays
        /// below the 5301 block.
        /// </summary>
        POST_CONTRACT_VALIDATION_CODE_ERR = 5201,
        GET_TEACHER_CONTRACT_ERR,
        POST_SIGN_TEACHER_CONTRACT_ERR,
        GET_TEACHER_CONTRACT_LIST_ERR,
        POST_SHORT_MESSAGE_INTERVAL_ERR = 5296,
        POST_CONTRACT_SIGNED_ERR,
        POST_CONTRACT_EXPIRED_ERR,
        POST_USERS_SIGN_CONTRACT_VCODES_ERR,
        GET_STAGE_EVALUATION_LIST_ERR = 5301,
        GET_STAGE_EVALUATION_INFO_ERR,
        GET_STAGE_EVALUATION_QUESTIONS_ERR,
        POST_STAGE_EVALUATION_CUSTOM_ERR,
        PUT_STAGE_EVALUATION_ADD_QUESTIONS_ERR,
        POST_STAGE_EVALUATION_SYSTEM_ERR,
        PUT_STAGE_EVALUATION_PUSH_ERR,
        PUT_STAGE_EVALUATION_CHECK_ERR,
        POST_STAGE_EVALUATION_REPORT_ERR,
        /// <summary>
        /// Nineteen members run from 5401 to 5419, ending at GET_PACKAGE_BOOK_TREE_BY_ID_ERR.
        /// </summary>
        GET_EXAMPAPER_ANALYSIS_TABS_ERR = 5401,
        GET_EXAMPAPER_ANALYSIS_MANY_ERR,
        GET_EXAMPAPER_ANALYSIS_SINGLE_ERR,
        GET_EXAMPAPER_DETAIL_ERR,
        GET_DOWNLOAD_EXAMPAPER_ERR,
        GET_OUTLINE_LIST_ERR,
        GET_OUTLINE_ARTICLE_LIST_ERR,
        GET_LINE_LIST_ERR,
        GET_EVENT_LIST_ERR,
        GET_TEACHING_PROGRESS_LIST_ERR,
        GET_NO_MARK_EXAMPAPER_DETAIL_ERR,
        GET_KNOWLEDGE_CATEGORYS_ERR,
        POST_KNOWLEDGE_POINT_CATEGORY_ERR,
        GET_DMP_REGION_EXAM_ANALYSIS_INFO_ERR,
        GET_DMP_REGION_EXAM_ANALYSIS_KN_LIST_ERR,
        GET_DMP_REGION_EXAM_ANALYSIS_QUESTION_LIST_ERR,
        GET_DMP_COURSEWARE_KNOWLEDGE_POINTS_NUMBER_ERR,
        GET_PACKAGE_BOOK_TREE_ERR,
        GET_PACKAGE_BOOK_TREE_BY_ID_ERR,
        /// <summary>
        /// Runs 5501 to 5506.
        /// </summary>
        GET_STUDENT_PACKAGE_PLAN_LIST_ERR = 5501,
        GET_STUDENT_PACKAGE_PLAN_CHANGE_ERR,
        PUT_STUDENT_PACKAGE_PLAN_ERR,
        POST_STUDENT_PACKAGE_PLAN_VIEW_ERR,
        GET_POINT_RESOURCES_ERR,
        GET_STUDENT_PACKAGE_PLAN_TREE_LIST_ERR,
        /// <summary>
        /// Runs 5601 to 5605.
        /// </summary>
        GET_FREE_LESSON_PLAN_LEARNING_PLAN_ERR = 5601,
        GET_FREE_LESSON_PLAN_FILTER_ERR,
        POST_FREE_LESSON_PLAN_ERR,
        PUT_FREE_LESSON_PLAN_ERR,
        GET_FREE_LESSON_PLAN_ERR,

        /// <summary>
        /// The last range: 5701, with POST_USER_CAPTCHA_NOT_MATCH at 5702.
        /// </summary>
        POST_CAPTCHA_ERR = 5701,
        POST_USER_CAPTCHA_NOT_MATCH
    }

    /// <summary>
    /// Status values a teacher can choose for themselves, each carrying a Chinese label in its
    /// DescriptionAttribute. The numbers are explicit and leave 1 and 4 unused, so a cast from an
    /// arbitrary int can produce a value that matches no member.
    /// </summary>
    public enum TeacherSelfOnlineStatus
    {
        /// <summary>
        /// The labels read: invisible, online, tutoring now, visible to trial students, visible
        /// only to my students, visible to members, and invisible only to my students.
        /// </summary>
        [Description("隐身")]
        INVISIBLE = 0,
        [Description("在线")]
        ONLINE = 2,
        [Description("正在辅导")]
        ON_CLASS = 3,
        [Description("试听学生可见")]
        ONLY_FREE_STUDENT = 5,
        [Description("仅自己的学生可见")]
        ONLY_MY_STUDENT = 6,
        [Description("会员可见")]
        ONLY_VIP = 7,
        [Description("只我的学生不可见")]
        INVISIBLE_FOR_MY_STUDENT = 8
    }

    /// <summary>
    /// Shares the numbers 0, 2 and 3 with INVISIBLE, ONLINE and ON_CLASS in
    /// TeacherSelfOnlineStatus, so the same int is valid in both enums.
    /// </summary>
    public enum TeacherOnlineStatus
    {
        /// 0:离线,2:在线-空闲,3:在线-忙碌
        OFFLINE = 0,
        ONLINE_FREE = 2,
        ONLINE_BUSY = 3
    }

    /// <summary>
    /// With no initializers, the six questions take 0 to 5. The numbers in their Description text
    /// (1. to 6.) are therefore one higher than the enum values.
    /// </summary>
    public enum TeacherHelpQuestion
    {
        [Description("1.上课前都需要做哪些准备呢？")]
        QUESTION1,
        [Description("2.我该怎么样测试我的耳机呢？")]
        QUESTION2,
        [Description("3.网络情况不好怎么办？")]
        QUESTION3,
        [Description("4.上课时课件加载缓慢或者空白？")]
        QUESTION4,
        [Description("5.学生说看不到某一页课件怎么办？")]
        QUESTION5,
        [Description("6.手写板写不上字怎么办？")]
        QUESTION6
    }

    /// <summary>
    /// Also numbered 0 to 5, so each ANSWERn has the same int value as QUESTIONn. Casting a
    /// question's value to this enum yields its paired answer, but only while both enums keep the
    /// same count and order.
    /// </summary>
    public enum TeacherHelpAnswer
    {
        /// <summary>
        /// The answer texts cover closing other software and using a working headset, the device
        /// check for headphones, improving network connections, previewing large courseware in
        /// advance, resending a page the student cannot see, and re-plugging a USB writing tablet.
        /// </summary>
        [Description("上课前需要关闭其它软件，确认网络畅通，佩戴好能正常使用的耳机（耳机能很好 的消除噪音）。")]
        ANSWER1,
        [Description("可以使用左下方的设备检测功能对耳机进行测试。")]
        ANSWER2,
        [Description("如果是笔记本电脑，可以使用网线连接或者离路由器近一些，Wi-Fi网络差的话也可以先使用手机热点。")]
        ANSWER3,
        [Description("可能是文件较大，加载较慢，建议上课前在【我的资源】中先查看一下上课要用的课件，在上课时就可以直接使用了。")]
        ANSWER4,
        [Description("重新发送该页课件学生就可以看见了。")]
        ANSWER5,
        [Description("检查书写板USB接口处指示灯是否常亮，检查手写笔是否电量不足，一般情况下拔插USB即可恢复。")]
        ANSWER6
    }
}
