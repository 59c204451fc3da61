/*
 * Central table of fixed values the client uses to talk to its servers: product and update file
 * names, image conversion settings, SDK credentials, request and response JSON keys, result codes,
 * error prompt texts and endpoint addresses. Most endpoints are built by joining a path onto
 * BP_URL_PREFIX, which reads a configured base address, falls back to a built-in one if that read
 * throws, and inserts a test marker when Global reports a test environment. Those joins run in
 * static field initializers, so the prefix is read once per field when the class is first
 * initialized, and the results stay fixed afterwards unless a field is reassigned. The const
 * members are compile-time values with no such dependency.
 */
using sellaVio.UtilityHelper;
using Ionic.Zip;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace sellaVio
{
    /// <summary>
    /// Static holder with no instances. Const members are copied into calling code at compile time,
    /// so changing one means rebuilding every assembly that uses it. The static fields are set by
    /// the type initializer the first time any of them is touched, and each of those initializers
    /// calls BP_URL_PREFIX.
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// Product and update identifiers are consts, so they take no part in the configuration
        /// lookup or the test-environment switch that shapes the URL fields further down.
        /// </summary>
        public const string Product_ID = "synerel_pc";
        /// <summary>
        /// A full address held as a const, so, unlike the fields built on BP_URL_PREFIX, it ignores
        /// both the configured base address and the test-environment switch.
        /// </summary>
        public const string LaststVersionUrl = "http://appvm.vendor.example/version/APP_VERSION_ID";
        public const string ApplicationChineseName = "课堂助手";
        public const string ApplicationZipName = "pelrozo.zip";
        public const string UpdateAppExeName = "Updateservice.exe";
        /// <summary>
        /// Bare file names with no directory part; any folder has to be supplied by the code that
        /// opens them.
        /// </summary>
        public const string UpdateJsonName = "hfsfdupdate.json";

        // 默认图片转码后的分辨率
        public const int ImageRGBResolution = 96;
        /// <summary>
        /// The grayscale setting is higher than the RGB one, 128 against 96, so the two output
        /// kinds are not produced at the same setting.
        /// </summary>
        public const int ImageGrayResolution = 128;
        /// <summary>
        /// Fixed int limit of 1024; what it counts is decided by whichever code compares against
        /// it.
        /// </summary>
        public const int ResUrlMaxLen = 1024;

        // 启云教PC客户端SDK常量
        public const string CLIENT_ID = "YOUR_CLIENT_ID";   // 分配唯一客户端ID
        /// <summary>
        /// Compiled into the binary as a const, like CLIENT_ID above; replacing either value
        /// requires a rebuild, not a settings change.
        /// </summary>
        public const string SCRETE_KEY = "YOUR_SECRET_KEY";       // 分配服务器端加密KEY

        /// <summary>
        /// Written as a complete address rather than YQJ_HOST plus a path, so if the host ever
        /// changes, this value and YQJ_HOST have to be edited together by hand.
        /// </summary>
        public const string YQJ_Token = "https://oapiv424.yqj.cn/api/OAuth/General/Token_Get/";      // 获取token
        public const string YQJ_HOST = "https://oapiv424.yqj.cn/";

        // url prefix for SSO
        public const string YX_SSO_PREFIX = "http://sso.vendor.example/";


        // configuration server
        public const string bp_configuration_url = "http://cfg.tutorapp.example/config/";
        // server configuration url for teacher member
        public const string bp_configuration_teacher_server_url = "http://cfg.tutorapp.example/msm/fp_server_teacher.php?";
        //server configuration url for student member
        public const string bp_configuration_student_server_url = "http://cfg.tutorapp.example/msm/fp_server_student.php?";

        // request field names
        public const string bp_rfn_bp_session_id = "sid";
        /// <summary>
        /// Request parameter names. Most URL fields below end in &amp; or =, so a name=value pair
        /// can be appended straight onto them; for example bp_rfn_username gives username=value
        /// after the final &amp;.
        /// </summary>
        public const string bp_rfn_username = "username";
        public const string bp_rfn_password = "password";
        public const string bp_rfn_appointment_id = "aid";
        public const string bp_rfn_appointment_cancelling_reason = "because";
        public const string bp_rfn_time_range = "time";
        /// <summary>
        /// Each range is sent as two separate keys, a low bound and a high bound; the rank and
        /// experience pairs that follow use the same l/h prefix pattern.
        /// </summary>
        public const string bp_rfn_lowest_salary_per_hour = "lsalary";
        public const string bp_rfn_highest_salary_per_hour = "hsalary";
        public const string bp_rfn_lowest_rank = "lrank";
        public const string bp_rfn_highest_rank = "hrank";
        /// <summary>
        /// bp_rfn_school_index holds the same key as bp_rfn_school, and bp_rfn_subject_index the
        /// same as bp_rfn_subject, so the server receives one parameter name whether a name or an
        /// index is sent; editing one constant does not change its twin.
        /// </summary>
        public const string bp_rfn_school = "school";
        public const string bp_rfn_subject = "subject";
        public const string bp_rfn_school_index = "school";
        public const string bp_rfn_subject_index = "subject";
        public const string bp_rfn_lowest_experience_in_year = "lexp";
        public const string bp_rfn_highest_experience_in_year = "hexp";
        public const string bp_rfn_fudao_remark = "remark";
        /// <summary>
        /// Same key string as BPFIELD_KeyWord further down.
        /// </summary>
        public const string bp_rfn_teacher_search_keyworkd = "kw";
        public const string bp_rfn_fudao_session_id = "fid";
        public const string bp_rfn_fudao_score_on_effect = "fbeffect";
        public const string bp_rfn_fudao_score_on_partner = "fbpartner";
        public const string bp_rfn_fudao_score_on_quavirix = "fbafd";
        public const string bp_rfn_fudao_remark_on_teacher = "fbcomment";
        public const string bp_rfn_fudao_advice_on_quavirix = "fbadvice";
        public const string bp_rfn_time_flag_code = "timecode";
        public const string bp_rfn_telephone = "telephone";
        public const string bp_rfn_password_confirm = "passconf";
        public const string bp_rfn_realname = "realname";
        /// <summary>
        /// Request keys are plain strings compared exactly; several of them, such as username,
        /// telephone and realname, reappear later under BPFIELD_ names with identical values.
        /// </summary>
        public const string bp_rfn_token = "token";
        public const string bp_rfn_teacher = "teacher";
        public const string bp_rfn_uniq_id = "uniqid";
        public const string bp_rfn_device_info = "dinfo";
        public const string bp_rfn_type = "type";
        /// <summary>
        /// Holds teacher, the same string as bp_rfn_teacher just above, so both constants produce
        /// the same parameter name in a request.
        /// </summary>
        public const string bp_rfn_server_configuration_im = "im";
        public const string bp_rfn_server_configuration_teacher = "teacher";
        public const string bp_rfn_grade = "grade";


        //transaction request value
        public const string bp_transaction_product_id = "pid";
        //post receipt to server field
        public const string bp_post_receipt_data_field = "data";

        // transaction response field names
        public const string bp_transaction_doudou_number_field = "doudou";

        // response field names
        public const string bp_login_result_field = "loginres";
        /// <summary>
        /// Every response family in this class reports its message under hint. The status key
        /// varies: login uses loginres, appointments appointmentres, and most later families share
        /// res.
        /// </summary>
        public const string bp_login_hint_field = "hint";
        public const string bp_login_bp_session_id_field = "sid";
        public const string bp_login_user_type_field = "utype";
        public const string bp_login_user_name_field = "username";

        /// <summary>
        /// Appointment entries carry teacher details under t-prefixed keys and student details
        /// under s-prefixed keys, with id, status and time at top level.
        /// </summary>
        public const string bp_appointment_result_field = "appointmentres";
        public const string bp_appointment_hint_field = "hint";
        public const string bp_appointment_list_count_field = "count";
        public const string bp_appointment_list_field = "appointments";
        public const string bp_appointment_id_field = "aid";
        public const string bp_appointment_status_field = "status";
        public const string bp_appointment_time_range_field = "time";
        public const string bp_appointment_teacher_id_field = "teacher";
        /// <summary>
        /// tface and sface below pair with tname/sname and tschool/sschool, giving the same set of
        /// fields for each side of an appointment.
        /// </summary>
        public const string bp_appointment_teacher_face_image_url_field = "tface";
        public const string bp_appointment_teacher_status_field = "tstatus";
        public const string bp_appointment_teacher_school_field = "tschool";
        public const string bp_appointment_teacher_realname_field = "tname";
        public const string bp_appointment_student_id_field = "student";
        public const string bp_appointment_student_face_image_url_field = "sface";
        public const string bp_appointment_student_realname_field = "sname";
        public const string bp_appointment_student_status_field = "sstatus";
        public const string bp_appointment_student_school_field = "sschool";

        /// <summary>
        /// Student info is wrapped under student, with the status under sinfores; the per-student
        /// keys follow.
        /// </summary>
        public const string bp_student_info_result_field = "sinfores";
        public const string bp_student_info_hint_field = "hint";
        public const string bp_student_info_student_field = "student";
        public const string bp_student_username_field = "username";
        public const string bp_student_face_image_url_field = "face";
        public const string bp_student_realname_field = "realname";
        /// <summary>
        /// hfs is also the value of BPFIELD_IsHFS, so both constants look up the same JSON key.
        /// </summary>
        public const string bp_student_ishfs_field = "hfs";
        public const string bp_student_school_field = "school";
        public const string bp_student_grade_field = "grade";
        public const string bp_student_grade_name_field = "gradename";
        public const string bp_student_telephone_field = "telephone";
        public const string bp_student_email_field = "email";
        public const string bp_student_father_field = "father";
        public const string bp_student_father_phone_field = "fatherphone";
        public const string bp_student_introduction_field = "intro";
        public const string bp_student_status_field = "status";


        /// <summary>
        /// The teacher info response keeps its status under tinfores, its permission flag under
        /// viewpm and the record itself under teacher.
        /// </summary>
        public const string bp_teacher_info_result_field = "tinfores";
        public const string bp_teacher_info_hint_field = "hint";
        public const string bp_teacher_info_view_permission_field = "viewpm";
        public const string bp_teacher_info_teacher_field = "teacher";
        /// <summary>
        /// Search responses pair a count key with a teachers list key; each list entry then uses
        /// the per-teacher keys that follow.
        /// </summary>
        public const string bp_teacher_search_result_field = "teachersearchres";
        public const string bp_teacher_search_hint_field = "hint";
        public const string bp_teacher_search_result_count_field = "count";
        public const string bp_teacher_search_result_list_field = "teachers";

        public const string bp_teacher_username_field = "username";
        public const string bp_teacher_face_image_url_field = "face";
        public const string bp_teacher_realname_field = "realname";
        public const string bp_teacher_school_field = "school";
        public const string bp_teacher_grade_field = "grade";
        public const string bp_teacher_introduction_field = "intro";
        /// <summary>
        /// The constant name says department but the key sent and read is major; match by value
        /// when checking against server JSON.
        /// </summary>
        public const string bp_teacher_department_field = "major";
        public const string bp_teacher_telephone_field = "telephone";
        /// <summary>
        /// skilled_subject and skilled_subject_name form an id/name pair, while able_subject is a
        /// separate key for the full subject set.
        /// </summary>
        public const string bp_teacher_subject_id_field = "skilled_subject";
        public const string bp_teacher_subject_name_field = "skilled_subject_name";
        public const string bp_teacher_all_subjects_field = "able_subject";
        public const string bp_teacher_email_field = "email";
        public const string bp_teacher_award_field = "award";
        /// <summary>
        /// These two keys are camelCase, unlike most others here, and must be written exactly so.
        /// </summary>
        public const string bp_teacher_experience_in_year_field = "expYear";
        public const string bp_teacher_experience_field = "teachExp";
        /// <summary>
        /// rank and rankid are separate keys: one for the rank value and one for its id.
        /// </summary>
        public const string bp_teacher_rank_field = "rank";
        public const string bp_teacher_rank_id_field = "rankid";
        public const string bp_teacher_pay_field = "pay";
        public const string bp_teacher_is_ok_field = "is_ok";
        public const string bp_teacher_idcard_image_url_field = "idcard";
        public const string bp_teacher_education_card_title_field = "edutitle";
        public const string bp_teacher_education_card_image_url_field = "educard";
        public const string bp_teacher_id_picture_image_url_field = "idpicture";

        /// <summary>
        /// Five numbered caption keys, 0 to 4, each paired with the url key of the same number
        /// below; there are no constants for a sixth entry.
        /// </summary>
        public const string bp_teacher_other_certificate_image_caption_0_field = "ocert0";
        public const string bp_teacher_other_certificate_image_caption_1_field = "ocert1";
        public const string bp_teacher_other_certificate_image_caption_2_field = "ocert2";
        public const string bp_teacher_other_certificate_image_caption_3_field = "ocert3";
        public const string bp_teacher_other_certificate_image_caption_4_field = "ocert4";
        /// <summary>
        /// ocerturlN belongs with ocertN, so code that walks index 0 to 4 reads both keys with the
        /// same number.
        /// </summary>
        public const string bp_teacher_other_certificate_image_url_0_field = "ocerturl0";
        public const string bp_teacher_other_certificate_image_url_1_field = "ocerturl1";
        public const string bp_teacher_other_certificate_image_url_2_field = "ocerturl2";
        public const string bp_teacher_other_certificate_image_url_3_field = "ocerturl3";
        public const string bp_teacher_other_certificate_image_url_4_field = "ocerturl4";

        /// <summary>
        /// rcount and trcount are distinct keys; the remark item keys that follow apply to each
        /// entry under remark.
        /// </summary>
        public const string bp_teacher_remark_count_field = "rcount";
        public const string bp_teacher_remark_total_count_field = "trcount";
        public const string bp_teacher_remark_field = "remark";
        /// <summary>
        /// sid here is a remark item key but holds the same string as the session id keys
        /// elsewhere; the meaning depends on which object is being read.
        /// </summary>
        public const string bp_teacher_remark_item_sid_field = "sid";
        public const string bp_teacher_remark_item_username_field = "username";
        public const string bp_teacher_remark_item_detailinfo_field = "detail_info";
        public const string bp_teacher_remark_item_date_field = "date";
        public const string bp_teacher_remark_item_content_field = "content";
        /// <summary>
        /// The per-teacher status, vip and self_status keys are read from the same teacher object
        /// as the keys above.
        /// </summary>
        public const string bp_teacher_status_field = "status";
        public const string bp_teacher_middleface_field = "middleface";
        public const string bp_teacher_familyname_field = "familyname";
        public const string bp_teacher_vip_flag_field = "vip_flag";
        public const string bp_teacher_self_status_field = "self_status";

        /// <summary>
        /// Holds tinfores, the same string as bp_teacher_info_result_field, so free-time and
        /// teacher-info responses report status under one key.
        /// </summary>
        public const string bp_free_time_result_field = "tinfores";
        public const string bp_free_time_hint_field = "hint";
        public const string bp_free_time_count_field = "count";
        public const string bp_free_time_list_field = "freetimes";

        /// <summary>
        /// listsres is also the value of BPFIELD_Course_Res further down.
        /// </summary>
        public const string bp_course_list_result_field = "listsres";
        public const string bp_course_list_hint_field = "hint";
        public const string bp_course_list_result_count_field = "count";
        public const string bp_course_list_result_list_field = "courses";
        /// <summary>
        /// Course entries reuse sid, student, teacher, sschool and tschool, which appear elsewhere
        /// with other owners; only the surrounding object tells them apart.
        /// </summary>
        public const string bp_course_session_id_field = "sid";
        public const string bp_course_start_datetime_field = "start";
        /// <summary>
        /// start and closed are the two datetime keys of a course entry.
        /// </summary>
        public const string bp_course_close_datetime_field = "closed";
        public const string bp_course_student_username_field = "student";
        public const string bp_course_teacher_username_field = "teacher";
        public const string bp_course_student_remark_field = "sremark";
        public const string bp_course_teacher_remark_field = "tremark";
        /// <summary>
        /// fbstatus reports the caller's own remark state, separate from the sremark and tremark
        /// keys above.
        /// </summary>
        public const string bp_course_my_remark_status_field = "fbstatus";
        public const string bp_course_student_school_field = "sschool";
        public const string bp_course_teacher_school_field = "tschool";
        public const string bp_course_teacher_realname_field = "tname";
        public const string bp_course_student_realname_field = "sname";
        /// <summary>
        /// Same string as BPFIELD_StudentDetailInfo.
        /// </summary>
        public const string bp_course_student_detail_info_field = "student_detail_info";

        /// <summary>
        /// commentres is the status key for remark submission; its hint key is shared with every
        /// other family.
        /// </summary>
        public const string bp_fudao_remark_result_field = "commentres";
        public const string bp_fudao_remark_hint_field = "hint";

        /// <summary>
        /// From here on, each family reports status as res and message as hint, which are the same
        /// strings as BPFIELD_RESULT and BPFIELD_HINT.
        /// </summary>
        public const string bp_username_checking_result_field = "res";
        public const string bp_username_checking_hint_field = "hint";

        public const string bp_quick_register_result_field = "res";
        public const string bp_quick_register_hint_field = "hint";

        public const string bp_submit_class_result_field = "res";
        public const string bp_submit_class_hint_field = "hint";

        public const string bp_close_class_result_field = "res";
        public const string bp_close_class_hint_field = "hint";

        public const string bp_finish_class_result_field = "res";
        public const string bp_finish_class_hint_field = "hint";

        public const string bp_register_class_result_field = "res";
        public const string bp_register_class_hint_field = "hint";

        public const string bp_close_class_registry_result_field = "res";
        public const string bp_close_class_registry_hint_field = "hint";

        public const string bp_class_search_result_field = "res";
        public const string bp_class_search_hint_field = "hint";
        /// <summary>
        /// count and classes describe a class list; each entry is then read with the bp_class_ keys
        /// below.
        /// </summary>
        public const string bp_class_list_result_count_field = "count";
        public const string bp_class_list_result_list_field = "classes";

        /// <summary>
        /// Class info nests the class object under class alongside res and hint.
        /// </summary>
        public const string bp_class_info_result_field = "res";
        public const string bp_class_info_hint_field = "hint";
        public const string bp_class_info_class_field = "class";
        public const string bp_class_id_field = "id";
        public const string bp_class_title_field = "title";
        /// <summary>
        /// These two constants lack the _field suffix but are used the same way as the keys around
        /// them.
        /// </summary>
        public const string bp_class_image_url = "image_url";
        public const string bp_class_detail_image_url = "detail_image_url";
        public const string bp_class_grade_field = "grade";
        public const string bp_class_subject_field = "subject";
        /// <summary>
        /// total_hours and total_times are separate keys for size in hours and in sessions.
        /// </summary>
        public const string bp_class_size_in_hour_field = "total_hours";
        public const string bp_class_size_in_time_field = "total_times";
        public const string bp_class_teacher_field = "teacher";
        public const string bp_class_teacher_info_field = "teacher_info";
        public const string bp_class_plan_field = "plan";
        /// <summary>
        /// Key values must match the server's strings character for character, so keep each value
        /// as written even where the constant name differs from it.
        /// </summary>
        public const string bp_class_is_open_to_anyone_field = "is_allow_auditor";
        public const string bp_class_is_allow_signup = "is_allow_signup";
        public const string bp_class_need_confirm_new_student_field = "is_need_auditor_comfirm";
        /// <summary>
        /// price and price_type are separate keys, one for the amount and one for its type.
        /// </summary>
        public const string bp_class_price_field = "price";
        public const string bp_class_price_type_field = "price_type";
        public const string bp_class_status_field = "status";
        public const string bp_class_progress_field = "progress";
        /// <summary>
        /// rdate and reg_end_time, at the end of this group, are different keys despite similar
        /// constant names.
        /// </summary>
        public const string bp_class_finish_registry_at_field = "rdate";
        public const string bp_class_is_member_field = "is_member";
        /// <summary>
        /// Each list key has its own count key: scount with students, ccount with courses.
        /// </summary>
        public const string bp_class_student_list_count_field = "scount";
        public const string bp_class_student_list_field = "students";
        public const string bp_class_detail_info_field = "detail_info";
        public const string bp_class_course_list_count_field = "ccount";
        public const string bp_class_course_list_field = "courses";
        /// <summary>
        /// ppts is a list whose entries carry an index and a url.
        /// </summary>
        public const string bp_class_ppt_url_list_field = "ppts";
        public const string bp_class_ppt_url_no_field = "index";
        public const string bp_class_ppt_url_url_field = "url";
        public const string bp_class_student_register_datetime_field = "reg_end_time";

        /// <summary>
        /// Room lists use count with room; each entry gives title, info, status, id, face, teacher
        /// and online_member_count.
        /// </summary>
        public const string bp_zixilist_count_field = "count";
        public const string bp_zixilist_list_field = "room";
        public const string bp_zixilist_list_title_field = "title";
        public const string bp_zixilist_list_info_field = "info";
        public const string bp_zixilist_list_num_field = "online_member_count";
        public const string bp_zixilist_list_status = "status";
        public const string bp_zixilist_list_creator_field = "teacher";
        public const string bp_zixilist_list_image_field = "face";
        public const string bp_zixilist_list_roomid_field = "id";
        /// <summary>
        /// followers is nested inside a room entry, and each follower carries a username.
        /// </summary>
        public const string bp_zixilist_list_followers_field = "followers";
        public const string bp_zixilist_list_followers_username_field = "username";

        /// <summary>
        /// room and id here are the same strings as the list keys above, reused for a single room
        /// and for a newly created one.
        /// </summary>
        public const string bp_myroom_field = "room";
        public const string bp_create_roomid = "id";


        /// <summary>
        /// Transaction replies follow the shared res/hint pattern.
        /// </summary>
        public const string bp_send_transaction_result_field = "res";
        public const string bp_send_transaction_hint_field = "hint";

        // operation errors
        public const uint bp_operation_ok = 0;//操作成功
        /// <summary>
        /// Unsigned result codes. Account state sits in the 10s, credential checks in the 20s,
        /// submitted data at 30, and data fetch or validity at 100 and 102. Declared out of numeric
        /// order, so do not rely on declaration order when comparing.
        /// </summary>
        public const uint bp_operation_user_forbidden = 11;//账户冻结：
		public const uint bp_operation_user_notlogin = 10;//没有登录
        public const uint bp_operation_db_got_fail = 100;//获取数据失败
		public const uint bp_operation_data_invalid = 102;//数据异常
		public const uint bp_operation_usertype_not_match = 12;//用户类型不匹配
		public const uint bp_operation_submit_invalid_data = 30;//提交的数据异常
		public const uint bp_operation_invalid_pass_un = 20;//账户密码错误
		public const uint bp_operation_invalid_username = 22;//用户名不合法
		public const uint bp_operation_invalid_password = 21;//密码不合法
        /// <summary>
        /// 1024 is the largest code here and sits apart from every server range listed above.
        /// </summary>
        public const uint bp_operation_unknown_error = 1024;

        // error prompt message
        public const string bp_error_prompt_network_not_accessible_title = "网络故障";
        /// <summary>
        /// Each prompt body has a matching _title constant; the pair is meant to be shown together.
        /// </summary>
        public const string bp_error_prompt_network_not_accessible = "网络不可用，请先检查网络状况并确保你的设备可以访问因特网。";
        public const string bp_error_prompt_data_invalid_title = "重新登录";
        public const string bp_error_prompt_data_invalid = "无法和服务器建立有效的对话，可能是长时间没有活动被服务器主动拒绝服务，请确保网络可用时重新登录。";

        // BP通信协议相关字段名称
        public const String BPFIELD_RESULT = "res";
        /// <summary>
        /// Second family of field names whose values repeat many keys above, such as res, hint,
        /// count, username and sid; renaming a server key means updating both families.
        /// </summary>
        public const String BPFIELD_HINT = "hint";
        /// <summary>
        /// Paging keys: count, total, offset, list and pn.
        /// </summary>
        public const String BPFIELD_Count = "count";
        public const String BPFIELD_Total = "total";
        public const String BPFIELD_Offset = "offset";
        public const String BPFIELD_List = "list";
        public const String BPFIELD_PN = "pn";
        public const String BPFIELD_Subject = "subject";
        public const String BPFIELD_GradeName = "gradename";
        public const String BPFIELD_Grade = "grade";
        public const String BPFIELD_KeyWord = "kw";
        public const String BPFIELD_Url = "url";
        public const String BPFIELD_ImageUrl = "image_url";
        public const String BPFIELD_Id = "id";
        public const String BPFIELD_Title = "title";
        public const String BPFIELD_Student = "student";
        public const String BPFIELD_Teacher = "teacher";
        public const String BPFIELD_Data = "data";
        public const String BPFIELD_Face = "face";
        public const String BPFIELD_File = "file";
        public const String BPFIELD_Type = "type";
        public const String BPFIELD_Audio_File_Id = "audio_file_id";
        public const String BPFIELD_Status = "status";
        public const String BPFIELD_UserName = "username";
        public const String BPFIELD_IsHFS = "hfs";
        public const String BPFIELD_StudentDetailInfo = "student_detail_info";

        /// <summary>
        /// Login and registration keys, matching bp_rfn_password, bp_rfn_password_confirm and
        /// related request names earlier.
        /// </summary>
        public const String BPFIELD_PassWord = "password";
        public const String BPFIELD_RecommendUser = "ru";
        public const String BPFIELD_UUID = "uuid";
        public const String BPFIELD_CreatTime = "create_time";
        public const String BPFIELD_Info = "info";
        public const String BPFIELD_Sessions = "sessions";
        public const String BPFIELD_Session = "session";
        public const String BPFIELD_Sid = "sid";
        public const String BPFIELD_UserType = "utype";
        public const String BPFIELD_Telephone = "telephone";
        public const String BPFIELD_School = "school";
        public const String BPFIELD_Realname = "realname";
        public const String BPFIELD_PassWord_Confirm = "passconf";

        /// <summary>
        /// These give return_type=json, the pair that many URL fields below already include
        /// literally.
        /// </summary>
        public const String BPFIELD_ReturnType = "return_type";
        public const String BPFIELD_Json = "json";

        public const String BPFIELD_PushedNumber = "push_count";
        /// <summary>
        /// HFSFIELD_ keys share username and realname with the BP family and add hfs_student_info.
        /// </summary>
        public const String HFSFIELD_Username = "username";
        public const String HFSFIELD_Realname = "realname";
        public const String HFSFIELD_Info = "hfs_student_info";

        /// <summary>
        /// FU is uppercase and fu- is lowercase with a hyphen, so a case-sensitive comparison
        /// treats them as different.
        /// </summary>
        public const String BPFIELD_AppointMent_Teacher = "appointmentteacher";
        public const String BPFIELD_Support_Teacher = "FU";
        public const String BPFIELD_Support_Teacher_Prefix = "fu-";

        /// <summary>
        /// Resource and question keys; status and teacher repeat values found in the earlier
        /// families.
        /// </summary>
        public const string BPFIELD_FileName = "file_name";
        public const string BPFIELD_Resource_UpdateTime = "update_time";
        public const string BPFIELD_Resource_FileType = "file_type";
        public const string BPFIELD_Resource_FileExt = "file_ext";
        public const string BPFIELD_Resource_Enctype = "enc_type";
        public const string BPFIELD_Resource_Status = "status";
        public const string BPFIELD_Resource_Filter = "filter";
        public const string BPFIELD_Snapurl = "snap_url";
        public const string BPFIELD_Mark = "mark";
        public const string BPFIELD_Source = "source";
        public const string BPFIELD_Question_ConvertStatus = "convert_status";
        public const string BPFIELD_ActionTime = "action_time";
        public const string BPFIELD_DouDou = "doudou";
        public const string BPFIELD_Jifen = "jifen";
        public const string BPFIELD_Bidders = "bidders";
        public const string BPFIELD_Answer_TeacherUserName = "answer";
        /// <summary>
        /// Holds teacher, the same string as BPFIELD_Teacher, while the answering teacher is read
        /// from answer.
        /// </summary>
        public const string BPFIELD_Resloving_TeacherUserName = "teacher";
        public const string BPFIELD_Bid_Status = "bid_status";
        public const string BPFIELD_Autio_Url = "audio_url";
        public const string BPFIELD_Teacher_RelationShip = "relation_type";

        /// <summary>
        /// listsres, courses and loginres repeat values from the earlier bp_ families.
        /// </summary>
        public const string BPFIELD_Course_Res = "listsres";
        public const string BPFIELD_Course_List = "courses";
        public const string BPFIELD_Course_Id = "courseid";
        public const string BPFIELD_Login_Res = "loginres";
        public const string BPFIELD_Need_PayDouDou = "need_pay_doudou";

        /// <summary>
        /// time_total and star_total are separate total keys.
        /// </summary>
        public const string BPFIELD_TimeTotal = "time_total";
        public const string BPFIELD_StarTotal = "star_total";

        // BP通信协议相关返回码
        public const int BPOPERATION_OK = 0;//操作成功;
        /// <summary>
        /// int counterparts of bp_operation_ok and bp_operation_user_notlogin, with the same values
        /// 0 and 10 but a different type.
        /// </summary>
        public const int BPOPERATION_NOT_LOGIN = 10;//账户冻结或者未登录;
        public const string __APP_LATEST_VERSION_NAME__ = "latest-version";
        /// <summary>
        /// _COMFIGURE_FILENAME__PC__ names a different file from __CONFIGURE_FILENAME__;
        /// BPURL_BPConfiguration points at the file named by the first one.
        /// </summary>
        public const string __CONFIGURE_FILENAME__ = "bpconf.ipad.js";// 配置文件的名称
        public const string _COMFIGURE_FILENAME__PC__ = "bpconf.iphone.js";

        /// <summary>
        /// 消息文件扩展
        /// </summary>
        public const String MESSAGE_File_Extension = ".msg";
        /// <summary>
        /// 语语音文件扩展
        /// </summary>
        public const String AUDIO_File_Extension = ".txt";

        // 远程URL地址
        // url prefix
        public static String BP_URL_PREFIX
        {
            // Computed anew on every read with no caching, so each access calls
            // ConfigurationHelper.getSetting and Global.IsTestEnv. Each static field below reads
            // it once while the type is initialized, and an exception escaping this getter at that
            // point would surface as a TypeInitializationException.
            get
            {

                // Built-in base address, used when the settings read throws.
                String _bp_url_prefix = "http://www.tutorapp.example/";
                try
                {
                    _bp_url_prefix = ConfigurationHelper.getSetting("BP_URL_PREFIX");
                }
                catch
                {
                    // Any exception from the settings lookup lands here; a bare catch takes every
                    // exception type.
                    _bp_url_prefix = "http://www.tutorapp.example/";
                }

                // Checked after the prefix is chosen, so the test marker applies to the configured
                // value as well as to the built-in one.
                if (Global.IsTestEnv())
                {
                    _bp_url_prefix = _bp_url_prefix.Replace("http://", "http://test");
                }
                return _bp_url_prefix;
            }
        }

        // url command for login
        public static string bp_login_url = BP_URL_PREFIX + "user/login?from=client&return_type=json&";
        // student url command for register
        public static string bp_student_signup_url = BP_URL_PREFIX + "user/signup/student?from=cliend&";
        // techer url command for register
        public static string bp_teacher_signup_url = BP_URL_PREFIX + "user/signup/teacher?from=cliend&";

        /// <summary>
        /// These four differ only in path; each ends in &amp; so the appointment id and other pairs
        /// can follow directly.
        /// </summary>
        public static string bp_submit_appointment_url = BP_URL_PREFIX + "appointment/commit?from=client&return_type=json&";
        public static string bp_confirm_appointment_url = BP_URL_PREFIX + "appointment/confirm?from=client&return_type=json&";
        public static string bp_refuse_appointment_url = BP_URL_PREFIX + "appointment/refuse?from=client&return_type=json&";
        public static string bp_cancel_appointment_url = BP_URL_PREFIX + "appointment/cancel?from=client&return_type=json&";

        /// <summary>
        /// Teacher time endpoints share the client/json query and a trailing &amp;.
        /// </summary>
        public static string bp_set_free_time_url = BP_URL_PREFIX + "teacher/setfreetime?from=client&return_type=json&";
        public static string bp_set_busy_time_url = BP_URL_PREFIX + "teacher/setbusytime?from=client&return_type=json&";
        public static string bp_set_time_flag_url = BP_URL_PREFIX + "teacher/settime?from=client&return_type=json&";
        public static string bp_appointment_list_url = BP_URL_PREFIX + "appointment/lists?from=client&return_type=json&";
        public static string bp_student_info_url = BP_URL_PREFIX + "student/info?from=client&return_type=json&";
        public static string bp_submit_fudao_remark_url = BP_URL_PREFIX + "course/comment?from=client&return_type=json&";
        public static string bp_teacher_info_url = BP_URL_PREFIX + "teacher/info?from=client&return_type=json&";
        public static string bp_teacher_search_url = BP_URL_PREFIX + "teacher/search?from=client&return_type=json&";
        public static string bp_my_teacher_list_url = BP_URL_PREFIX + "teacher/my_teachers?from=client&return_type=json&";
        public static string bp_get_free_time_url = BP_URL_PREFIX + "teacher/freetime?from=client&return_type=json&";
        public static string bp_course_list_url = BP_URL_PREFIX + "course/lists?from=client&return_type=json&";
        /// <summary>
        /// return_type and from appear in the opposite order from the earlier fields; the pairs are
        /// the same.
        /// </summary>
        public static string bp_username_checking_url = BP_URL_PREFIX + "user/checkusername?return_type=json&from=client&";
        public static string bp_quick_register_url = BP_URL_PREFIX + "user/signup/student?return_type=json&from=client&";
        /// <summary>
        /// Ends in courseid= so the id is appended directly; the share variant differs only in its
        /// from value.
        /// </summary>
        public static string bp_course_replayer_url = BP_URL_PREFIX + "replayer?from=client&courseid=";
        public static string bp_course_replayer_url_forshare = BP_URL_PREFIX + "replayer?from=share&courseid=";
        /// <summary>
        /// Carries client=Windows and no return_type pair, unlike most neighbours.
        /// </summary>
        public static string bp_register_device_token_url = BP_URL_PREFIX + "user/device_reg?from=client&client=Windows&";
        public static string bp_student_start_fudao_log_url = BP_URL_PREFIX + "/statistics/course?from=client&";
        /// <summary>
        /// r=my is fixed into the query, so this always asks for the caller's own classes.
        /// </summary>
        public static string bp_my_class_list_url = BP_URL_PREFIX + "user/classes?return_type=json&from=client&r=my&";
        /// <summary>
        /// Both search fields use the same path; the grade version fixes pn=0 in its query.
        /// </summary>
        public static string bp_class_search_by_teacher_url = BP_URL_PREFIX + "classes/search?return_type=json&from=client&";
        public static string bp_class_search_by_grade_url = BP_URL_PREFIX + "classes/search?return_type=json&from=client&pn=0&";
        /// <summary>
        /// Class lifecycle endpoints (create, signup, close, finish, end_signup) share one query
        /// prefix.
        /// </summary>
        public static string bp_submit_class_url = BP_URL_PREFIX + "classes/create?return_type=json&from=client&";
        public static string bp_register_class_url = BP_URL_PREFIX + "classes/signup?return_type=json&from=client&";
        public static string bp_close_class_url = BP_URL_PREFIX + "classes/close?return_type=json&from=client&";
        public static string bp_finish_class_url = BP_URL_PREFIX + "classes/finish?return_type=json&from=client&";
        public static string bp_close_class_registry_url = BP_URL_PREFIX + "classes/end_signup?return_type=json&from=client&";
        public static string bp_class_info_url = BP_URL_PREFIX + "classes/info?return_type=json&from=client&";
        /// <summary>
        /// Room endpoints follow the same return_type/from pattern and trailing &amp;.
        /// </summary>
        public static string bp_createzixi_url = BP_URL_PREFIX + "room/create?return_type=json&from=client&";
        public static string bp_updatezixi_url = BP_URL_PREFIX + "room/update?return_type=json&from=client&";
        public static string bp_searchzixi_url = BP_URL_PREFIX + "room/search?return_type=json&from=client&";
        public static string bp_followzixi_url = BP_URL_PREFIX + "room/follow?return_type=json&from=client&";
        public static string bp_zixilist_url = BP_URL_PREFIX + "room/recommend?return_type=json&from=client&";
        public static string bp_myzixi_url = BP_URL_PREFIX + "room/my_room?return_type=json&from=client&";



        /// <summary>
        /// Ends in sid= so a session id is appended directly; it has no from or return_type pair.
        /// </summary>
        public static string bp_account_pay_url = BP_URL_PREFIX + "accounts/charge?sid=";
        public static string bp_teacher_all_remark_url = BP_URL_PREFIX + "teacher/info?from=client&%@=%@&%@=%@#remark";
        /// <summary>
        /// Complete query with no trailing &amp;, so further pairs need their own &amp; separator.
        /// </summary>
        public static string bp_teacher_help_document_url = BP_URL_PREFIX + "blog/archives/104?from=client";

        // url address for sending transactions
        public static string bp_send_vip_mini_card_transaction_data_url = BP_URL_PREFIX + "accounts/set_vip_charged?return_type=json&from=client&";
        /// <summary>
        /// The VIP and doudou transaction URLs differ only in their path.
        /// </summary>
        public static string bp_send_doudou_transaction_data_url = BP_URL_PREFIX + "accounts/set_doudou_charged?return_type=json&from=client&";



        /// <summary>
        /// 用户头像访问URL
        /// </summary>
        public static String BPURL_GetFaceImageUrl = BP_URL_PREFIX + "img/face"; // + filename 得到相对应的头像URL
        /// <summary>
        /// 绑定手机号码URL
        /// </summary>
        public static String BPURL_BoundCellPhone = "http://tutorapp.example/student/bindphone?from=client";

        /// <summary>
        /// 购买逗逗信息URL
        /// </summary>
        public static String BPURL_GoBuyingDoudou = "http://tutorapp.example/user/doudou?from=client";

        /// <summary>
        /// 学生详细信息URL
        /// </summary>
        public static String BPURL_StudentDetailInfo = "http://tutorapp.example/student/profile?from=client&tn=personal";

        /// <summary>
        /// 配置文件
        /// </summary>
        public static String BPURL_BPConfiguration = "http://tutorapp.example/config/bpconf.ipad.js";

        /// <summary>
        /// 奔溃日志报告接口
        /// </summary>
        public static String BPURL_CrashReport = "http://tutorapp.example/images/ios_crash_report/crash_v200.php";

        /// <summary>
        /// 分享课程完整URL的前缀
        /// </summary>
        public static String BPURL_ShareCourseUrlPrefix = BP_URL_PREFIX + "player?from=web&courseid=";

        /// <summary>
        /// 辅导评价URL
        /// </summary>
        public static String BPURL_Submit_FudaoRemark = BP_URL_PREFIX + "course/comment";

        /// <summary>
        /// 用户注册URL
        /// </summary>
        public static String BPURL_SignUp_Student = BP_URL_PREFIX + "user/signup/student";

        /// <summary>
        /// 用户名检查URL
        /// </summary>
        public static String BPURL_Username_Check = BP_URL_PREFIX + "user/checkusername";



        /// <summary>
        /// 云教学SDK登录接口
        /// </summary>
        public static string YQJ_Login = "https://oapiv424.yqj.cn/api/Account/User/AStudent/Login";
        /// <summary>
        /// SSO token获取
        /// </summary>
        public static string YXSSO_Token = "http://sso.vendor.example/passport/v1/user/token/";

        /// <summary>
        /// BP登录
        /// </summary>
        public static String BPURL_Login = BP_URL_PREFIX + "user/login";


        /// <summary>
        /// 提交老师状态设置URL
        /// </summary>
        public static String BPURL_SetTeacherStatus = BP_URL_PREFIX + "user/set_status";

        /// <summary>
        /// 与辅导老师联系URL
        /// </summary>
        public static String BPURL_Student_Contact = BP_URL_PREFIX + "student/contact"; //填写contact为完整的联系人信息

        /// <summary>
        /// 我的老师列表URL
        /// </summary>
        public static String BPURL_Teacher_MyTeacher = BP_URL_PREFIX + "student/get_teachers?from=client&st=normal&";

        /// <summary>
        /// 辅导信息URL
        /// </summary>
        public static String BPURL_Student_Info = BP_URL_PREFIX + "student/info";

        /// <summary>
        /// 辅导搜索URL
        /// </summary>
        public static String BPURL_Teacher_Search = BP_URL_PREFIX + "teacher/search?from=client&st=normal&";

        /// <summary>
        /// 辅导搜索URL(VIP调用专用)
        /// </summary>
        public static String BPURL_Teacher_Search_In_VIP = BP_URL_PREFIX + "teacher/search?from=client&st=vip&";

        /// <summary>
        /// 客服搜索URL
        /// </summary>
        public static String BPURL_Teacher_Customer_Service_Teacher_List = BP_URL_PREFIX + "teacher/search?from=client&st=fu&";

        /// <summary>
        /// 辅导老师详细信息URL
        /// </summary>
        public static String BPURL_Teacher_Detail = BP_URL_PREFIX + "teacher/info?from=client&st=normal&";

        /// <summary>
        /// 辅导老师详细信息VIP专用
        /// </summary>
        public static String BPURL_Teacher_Detail_In_VIP = BP_URL_PREFIX + "teacher/info?from=client&st=vip&";

        /// <summary>
        /// 学生版提交批量更新辅导时间次数URL
        /// </summary>
        public static String BPURL_Teacher_UpdateLessonTimes = BP_URL_PREFIX + "teacher/update_lesson_times";

        /// <summary>
        /// 我的学生列表URL
        /// </summary>
        public static String BPURL_Student_MyStudent = BP_URL_PREFIX + "teacher/get_students";

        /// <summary>
        /// 辅导老师头像访问URL
        /// </summary>
        public static String BPURL_Teacher_FaceImage_Url = "http://tutorapp.example/img/face/"; // + filename 得到老师相对应的头像URL

        /// <summary>
        /// 课程评价列表URL
        /// </summary>
        public static String BPURL_Teacher_Remark_List = BP_URL_PREFIX + "teacher/remarks";

        /// <summary>
        /// 教学案例列表URL
        /// </summary>
        public static String BPURL_Teacher_Teaching_Case_List = BP_URL_PREFIX + "teacher/cases";

        /// <summary>
        /// 上课记录列表URL
        /// </summary>
        public static String BPURL_Course_List = BP_URL_PREFIX + "course/lists";

        /// <summary>
        /// 教师上课记录列表URL
        /// </summary>
        public static String BPURL_Teacher_CourseList = BP_URL_PREFIX + "player/teacher_course_list";

        /// <summary>
        /// 学生上课记录列表URL
        /// </summary>
        public static String BPURL_Teacher_CourseList_Of_Studen = BP_URL_PREFIX + "course/lists";


        /// <summary>
        /// 资源库获取URL
        /// </summary>
        public static String BPURL_Resource_List = BP_URL_PREFIX + "resource/get_list";

        /// <summary>
        /// 图片上传URL
        /// </summary>
        public static String BPURL_Upload_Image = BP_URL_PREFIX + "resource/upload";

        /// <summary>
        /// 标记URL
        /// </summary>
        public static String BPURL_Mark = BP_URL_PREFIX + "resource/mark";

        /// <summary>
        /// 评论
        /// </summary>
        public static String BPURL_Resource_Add_Remark = BP_URL_PREFIX + "resource/addr";

        /// <summary>
        /// 赞列表
        /// </summary>
        public static String BPURL_Resource_Get_Remark_List = BP_URL_PREFIX + "resource/rlist";
        /// <summary>
        /// 升级为会员
        /// </summary>
        public static String BPURL_Resource_TO_BE_MEMBER = BP_URL_PREFIX + "resource/bemember";				//到会员
        /// <summary>
        /// settr and updatetr share one trailing comment but are distinct paths.
        /// </summary>
        public static String BPURL_Resource_Set_TR_Resource = BP_URL_PREFIX + "resource/settr";				//教学资源化
        public static String BPURL_Resource_Update_TR_Resource = BP_URL_PREFIX + "resource/updatetr";				//教学资源化

        /// <summary>
        /// 上传图片URL
        /// </summary>
        public static String BPURL_Msg_Image = BP_URL_PREFIX + "resource/get_list";
        /// <summary>
        /// 用户信息
        /// </summary>
        public static String BPURL_User_Detail = BP_URL_PREFIX + "user/info";
        /// <summary>
        /// 想问题发送文件
        /// </summary>
        public static String BPURL_SendFIle_To_Resource = BP_URL_PREFIX + "resource/receive_file";
        /// <summary>
        /// 创建问题
        /// </summary>
        public static String BPURL_Create_Question = BP_URL_PREFIX + "question/create";
        /// <summary>
        /// 上传文件
        /// </summary>
        public static String BPURL_UploadFile_Web = BP_URL_PREFIX + "resource/create";
        /// <summary>
        /// 上传语音，上传文件
        /// </summary>
        public static String BPURL_Upload_Question = BP_URL_PREFIX + "question/upload";

        /// <summary>
        /// Has no query string, so a ? must come before any pair that is appended.
        /// </summary>
        public static String BPURL_Msg_My_Chat_List = BP_URL_PREFIX + "message/chats";

        /// <summary>
        /// 我提交的问题
        /// </summary>
        public static String BPURL_MyQuestionList = BP_URL_PREFIX + "question/my_questions";

        /// <summary>
        /// Built the same way as the BPURL_ fields around it, path only.
        /// </summary>
        public static String BPURL_MyDouList = BP_URL_PREFIX + "user/doudou_records";

        /// <summary>
        /// 他人提交的问题
        /// </summary>
        public static String BPURL_OthersQuestionList = BP_URL_PREFIX + "question/browse";
        /// <summary>
        /// Question lifecycle paths: bid, dor, cancelr, then resolve and info below.
        /// </summary>
        public static String BPURL_Bid = BP_URL_PREFIX + "question/bid";
        public static String BPURL_Do_Resolve = BP_URL_PREFIX + "question/dor";
        public static string BPURL_Cancel_Resolve = BP_URL_PREFIX + "question/cancelr";

        public static String BPURL_Resolved = BP_URL_PREFIX + "question/resolve";
        /// <summary>
        /// Path only, like BPURL_Resolved above.
        /// </summary>
        public static String BPURL_Question_Info = BP_URL_PREFIX + "question/info";

        /// <summary>
        /// 当日获得的逗逗
        /// </summary>
        public static String BPURL_DailyDouDou = BP_URL_PREFIX + "user/daily_doudou?from=client&";
        /// <summary>
        /// get_doudou and the course doudou path carry no query string, unlike BPURL_DailyDouDou
        /// above.
        /// </summary>
        public static String BPURL_GetDouDou = BP_URL_PREFIX + "user/get_doudou";
        public static String BPURL_CourseDouDou = BP_URL_PREFIX + "course/doudou";

        public static String BPURL_Extend_Info = BP_URL_PREFIX + "/v1/playbacks/get-extend-info/";

        /// <summary>
        /// Path only; any parameters need a leading ?.
        /// </summary>
        public static String BPURL_CourseError = BP_URL_PREFIX + "course/error_info";

        /// <summary>
        /// These three paths sit under user and msm; only the second ends in .php.
        /// </summary>
        public static string BPURL_2DEarningDouDou = BP_URL_PREFIX + "user/earn_doudou";
        public static string BPURL_TeaServerIP_Info = BP_URL_PREFIX + "msm/fp_server_teacher.php";
        public static string BPURL_GetShareUrl = BP_URL_PREFIX + "user/get_share_url";

        /// <summary>
        /// Path only with no query string.
        /// </summary>
        public static string BPURL_HomeNewsListUrl = BP_URL_PREFIX + "home/rec";
        /// <summary>
        /// 获取当前上课丢帧记录
        /// </summary>
        public static string BPURL_CheckSessionAudioDataStatus = BP_URL_PREFIX + "resource/check_lose_frame_info";
        /// <summary>
        /// 请求七牛资源地址
        /// </summary>
        public static string BPURL_GetSessionLostAudioFrameData = BP_URL_PREFIX + "resource/get_lose_frame_info";
        /// <summary>
        /// 提交上课音频文件解析丢帧记录
        /// </summary>
        public static string BPURL_UploadSessionLostAudioFrameData = BP_URL_PREFIX + "resource/upload_lost_frame";
        /// <summary>
        /// 上课音频文件解析丢帧记录异常
        /// </summary>
        public static string BPURL_NoSessionLostAudioFrameDataReport = BP_URL_PREFIX + "resource/no_lose_frame_file";

        /// <summary>
        /// Group endpoints are all bare paths with no query string, so parameters need a leading ?.
        /// </summary>
        public static string BPURL_GroupSetInfo = BP_URL_PREFIX + "group/setinfo";
        public static string BPURL_GroupKickOff = BP_URL_PREFIX + "group/kickoff";
        public static string BPURL_GroupApprove = BP_URL_PREFIX + "group/approve";
        public static string BPURL_GroupRefuse = BP_URL_PREFIX + "group/refuse";
        public static string BPURL_GroupAddRes = BP_URL_PREFIX + "group/addres";
        public static string BPURL_GroupDelRes = BP_URL_PREFIX + "group/delres";
        public static string BPURL_GroupGetInfo = BP_URL_PREFIX + "group/info";
        public static string BPURL_GroupGetMember = BP_URL_PREFIX + "group/member";
        public static string BPURL_GroupGetRes = BP_URL_PREFIX + "group/resource";
        public static string BPURL_GroupFudao = BP_URL_PREFIX + "group/fudao";
        public static string BPURL_GroupAddFudao = BP_URL_PREFIX + "group/addfudao";
        public static string BPURL_GroupDelFudao = BP_URL_PREFIX + "group/delfudao";
        public static string BPURL_GroupApply = BP_URL_PREFIX + "group/apply";
        public static string BPURL_GroupExit = BP_URL_PREFIX + "group/exitit";
        public static string BPURL_GroupSetMuteOn = BP_URL_PREFIX + "group/muteon";
        public static string BPURL_GroupSetMuteOff = BP_URL_PREFIX + "group/muteoff";
        public static string BPURL_GroupGetMine = BP_URL_PREFIX + "group/mine";
        /// <summary>
        /// prevent and unprevent are paired toggles under the message path.
        /// </summary>
        public static string BPURL_MessagePrevent = BP_URL_PREFIX + "message/prevent";
        public static string BPURL_MessageUnprevent = BP_URL_PREFIX + "message/unprevent";
        /// <summary>
        /// Teaching endpoints, all bare paths under teaching/.
        /// </summary>
        public static string BPURL_TeachingSubjectList = BP_URL_PREFIX + "teaching/slist";
        public static string BPURL_TeachingDetailInfo = BP_URL_PREFIX + "teaching/dinfo";
        public static string BPURL_TeachingHeadTeacherBaseInfo = BP_URL_PREFIX + "teaching/htbase";
        public static string BPURL_TeachingList = BP_URL_PREFIX + "teaching/llist";
        public static string BPURL_TeachingCreate = BP_URL_PREFIX + "teaching/create";
        public static string BPURL_TeachingUpdate = BP_URL_PREFIX + "teaching/update";
        public static string BPURL_TeachingScoreList = BP_URL_PREFIX + "teaching/score";
        public static string BPURL_TeachingHeadTeacherRecord = BP_URL_PREFIX + "teaching/htrecord";

        /// <summary>
        /// These five sit under api/question/, a different path from the question/ endpoints above.
        /// </summary>
        public static string BPURL_QuestionSupportedGradeSubjectList = BP_URL_PREFIX + "api/question/gs";
        public static string BPURL_QuestionVersionList = BP_URL_PREFIX + "api/question/vlist";
        public static string BPURL_QuestionBookList = BP_URL_PREFIX + "api/question/blist";
        public static string BPURL_QuestionBookChapterList = BP_URL_PREFIX + "api/question/clist";
        public static string BPURL_QuestionBooPointList = BP_URL_PREFIX + "api/question/plist";

        /// <summary>
        /// 更新用户头像
        /// </summary>
        public static string BPURL_UpdateFaceImage = BP_URL_PREFIX + "student/profile";
        /// <summary>
        /// Calendar lookup, path only.
        /// </summary>
        public static string BPURL_GetUserCalendar = BP_URL_PREFIX + "calendar/get_user_calendar";
        /// <summary>
        /// 到账（兑换）
        /// </summary>
        public static string BPURL_Activate = BP_URL_PREFIX + "user/activate";
        /// <summary>
        /// Balance, deals and chargepay paths carry no query string.
        /// </summary>
        public static string BPURL_GetMyBalance = BP_URL_PREFIX + "user/my_balance";
        public static string BPURL_GetMyDeals = BP_URL_PREFIX + "user/my_deals";
        public static string BPURL_GetChargePay_DealData = BP_URL_PREFIX + "accounts/chargepay";
        /// <summary>
        /// 查询微信支付结果
        /// </summary>
        public static string BPURL_QueryChargePayResult = BP_URL_PREFIX + "accounts/wxpay_query_order_result";
        /// <summary>
        /// The doudou price list and purchase paths sit under accounts/.
        /// </summary>
        public static string BPURL_GetDoudouMapList = BP_URL_PREFIX + "accounts/doudou_money_map_list";
        public static string BPURL_BuyDoudou = BP_URL_PREFIX + "accounts/doudou_charge";

        /// <summary>
        /// 获取积分值
        /// </summary>
        public static string BPURL_GetJifen = BP_URL_PREFIX + "jifen/get_jifen";
        /// <summary>
        /// Pairs with BPURL_GetJifen above as list and value lookups under jifen/.
        /// </summary>
        public static string BPURL_MyJifenList = BP_URL_PREFIX + "jifen/jifen_list";
        /// <summary>
        /// 学生打赏老师
        /// </summary>
        public static String BPURL_Jifen_Up_By_Teacher = BP_URL_PREFIX + "jifen/up";

    }
}
