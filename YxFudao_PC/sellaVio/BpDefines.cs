/*
 * Declares integer codes for operation types, appointment states, teacher and student presence
 * states, course remark flags and relationship kinds. Every member has an explicit value, so the
 * number fixes what an int converts to, not the declaration order. Moving members around changes
 * nothing, but changing a value alters the meaning of any int already held for it.
 */
namespace sellaVio
{
    /// <summary>
    /// Codes run from 0 to 38 with no gaps and no repeats, so the next new operation would take 39.
    /// Reusing a number would make two names convert from the same int.
    /// </summary>
    public enum bp_operation_type_t
    {
        bp_operation_type_login = 0,// 登录
        bp_operation_type_submit_appointment = 1,// 学生提交预约 
        bp_operation_type_confirm_appointment = 2, //老师确认预约 
        bp_operation_type_refuse_appointment = 3,//老师回绝预约 
        bp_operation_type_cancel_appointment = 4, //老师取消预约
        bp_operation_type_set_free_time = 5,//老师设置空闲时段
        bp_operation_type_set_busy_time = 6,// 老师设置忙碌时段(置空闲表) //废弃
        bp_operation_type_appointment_list = 7,// 预约列表 
        bp_operation_type_student_info = 8,// 学生信息 
        bp_operation_type_submit_fudao_remark = 9,// 学生提交辅导评论 
        bp_operation_type_teacher_info = 10,// 教师信息 
        bp_operation_type_teacher_search = 11,// 教师搜索 
        bp_operation_type_get_free_time = 12,// 获取老师空闲时间 
        bp_operation_type_course_list = 13,// 课程列表 
        bp_operation_type_load_configuration = 14,// 加载bp_conf.xml 
        bp_operation_type_load_teacher_server = 15,// 更新老师可用的kc服务器IP列表 
        bp_operation_type_load_student_server = 16,// 更新学生可用的kc服务器IP列表 
        bp_operation_type_set_time_flag = 17,// 设置时段标志
        bp_operation_type_username_checking=18,//用户名检查
        bp_operation_type_quick_register=19,//快速注册
        bp_operation_type_register_token=20,//发送验证token
        bp_operation_type_start_fudao_log=21,//开始辅导日志记录
        bp_operation_type_download_file=22,//下载资料业务
        bp_operation_type_my_class_list=23,//教师课堂列表 
        bp_operation_type_class_search_by_teacher=24,//教师课堂搜索
        bp_operation_type_submit_class=25,//教师提交课堂 
        bp_operation_type_register_class=26,//学生报名课堂 
        bp_operation_type_close_class=27,//教师取消开班
        bp_operation_type_finish_class = 28,//教师结束开班
        bp_operation_type_class_info = 29,// 课堂信息 
        bp_operation_type_close_class_registry=30,//关闭报名
        bp_operation_type_zixilist = 31,//字戏列表
        bp_operation_type_myzixi = 32,//我的字戏
        bp_operation_type_createzixi = 33,//创建字戏
        bp_operation_type_updatezixi = 34,//更新字戏
        bp_operation_type_searchzixi = 35,//搜索字戏
        bp_operation_type_followzixi = 36,//订阅字戏

        bp_operation_type_class_search_by_grade = 37,// 学生的课堂搜索

        bp_operation_type_send_transaction_data = 38,// 学生端一键问题上传课程记录
    }

    /// <summary>
    /// A field of this type defaults to appointmentRequesting, because that member is 0. An int
    /// outside 0 to 3 still casts here but matches no named member.
    /// </summary>
    public enum bp_appointment_status_t
    {
        appointmentRequesting = 0,
        appointmentConfirmed = 1,
        appointmentRefused = 2,
        appointmentCancelled = 3,
    }

    /// <summary>
    /// This enum is not marked [Flags], so 3 (bp_tst_on_class) is its own state and not 1 and 2
    /// combined.
    /// </summary>
    public enum bp_teacher_status_t
    {
        bp_tst_offline = 0,
        bp_tst_login_in_web = 1,
        bp_tst_login_in_client_and_keep_waiting = 2,
        bp_tst_on_class = 3,
        bp_tst_unvisible = 4,
        bp_tst_for_shiting_visible = 5,
        bp_tst_for_mystudent_visible = 6,
        bp_tst_for_only_vip_question = 7,
        bp_tst_only_blind_for_mystudent = 8,
    }

    public enum bp_student_status_t
    {
        bp_sst_offline = 0,
        bp_sst_login_in_web = 1,
        bp_sst_login_in_client = 2,
        bp_sst_on_class = 3,
    }

    public enum bp_course_remark_status_t
    {
        bp_rst_no = 0,
        bp_rst_yes = 1,
    }

    /// <summary>
    /// relationship_normal is 0, so it is what an unset field of this type holds.
    /// </summary>
    public enum relationship   {
        relationship_normal = 0,
        relationship_fudao = 1,
        relationship_shiting = 2,
    };
}
