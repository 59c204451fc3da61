using sellaVio.Class.PPTLoader;
using sellaVio.Class.SystemSetting;
using sellaVio.UtilityHelper;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;
using sellaVio.ClassTeacherManager;

namespace sellaVio.Class.TeacherFlat
{
    public class GateObj
    {
        public string gateId;
        public string address;
        public string audioAddr;
        //前端ping后的结果
        public int pingTime = 1000;
        public string gateAddressIp = "";
        /// <summary>
        /// Both ports start at -1, which is not a valid port number. The ip strings start empty
        /// until they are filled in.
        /// </summary>
        public int gateAdressPort = -1;
        public string audioAddrIp = "";
        public int audioPort = -1;
    }

    public class Relationship
    {
        /// <summary>
        /// The relationship is NORMAL unless set otherwise.
        /// </summary>
        public BoundRelationship ship = BoundRelationship.NORMAL;// 关系类型
    }

    public class RelationshipInfo
    {
        public string id;//学员id
        public string username;//学员账号
        public string familyName;//学员姓名
        public int subject;//班级科目
    }
    public class SubscribeClassTime
    {
        public long begin;
        public int period;
    }
    /// <summary>
    /// 老师预约的信息
    /// </summary>
    public class SubscribeClass
    {
        public string teacherId;
        /// <summary>
        /// classes stays null until assigned, so an empty booking and a missing list both need
        /// handling.
        /// </summary>
        public List<SubscribeClassTime> classes;
    }
    /// <summary>
    /// 学生取消预约信息
    /// </summary>
    public class CancelSubscribeItem
    {
        public string teacherId;
        public string key;
    }
    /// <summary>
    /// 学生预约标志位
    /// </summary>
    public class StuAppointmentFlag
    {
        /// <summary>
        /// isReserved is false unless set.
        /// </summary>
        public bool isReserved;//布尔值判断是否可预约
    }

    public class AppointmentsLightweight
    {
        public string name;
        public Grade grade;//年级配置与预约科目有依赖
        public Subject sbuject;
    }

    /// <summary>
    /// 老师预约时间表的数据结构
    /// </summary>
    public class TeaTimeTable
    {
        /// <summary>
        /// 预约时间表的key
        /// </summary>
        public string key;
        /// <summary>
        /// 课程类型
        /// </summary>
        public LessonType lessonType;
        /// <summary>
        /// 学生id
        /// </summary>
        public string studentId;
        /// <summary>
        /// 开始时间
        /// </summary>
        public long startTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public long endTime;
    }
    /// <summary>
    /// 老师空闲时间表的数据结构
    /// </summary>
    public class TeaFreeTime
    {
        /// <summary>
        /// 老师空闲时间表的key
        /// </summary>
        public string key;
        /// <summary>
        /// 排班时间表的星期数
        /// </summary>
        public string dayOfWeek;
        /// <summary>
        /// 现在的时间
        /// </summary>
        public long startOfDay;
        /// <summary>
        /// startOfDay转换的时间字符串
        /// </summary>
        public string startOfDayText;
        /// <summary>
        /// 开始时间
        /// </summary>
        public long startOffsetMilliseconds;
        /// <summary>
        /// 结束时间
        /// </summary>
        public long endOffsetMilliseconds;
    }

    //预约系统配置
    public class SubcribeConfig
    {
        public EnterClassConfig ecrConfig;//进入直播间
        public CancelSubcribeClassConfig clConfig;//取消直播间
        public AboutSubcribeConfig alConfig;//关于直播间
    }
    //老师预约系统配置
    public class TeaEnterClassConfig
    {
        public EnterClassConfig ecrConfig;//进入直播间
    }
    public class EnterClassConfig
    {
        public int before;//前limit
        public int after;//后limit
    }
    public class CancelSubcribeClassConfig
    {
        public int after;
    }
    public class AboutSubcribeConfig
    {
        public int after;
    }
    public class SubscribeNotify
    {
        public int notifyType = 2;
    }
    public class RoomToken
    {
        public string token;//直播间token 从enterRoom 中的token解析
    }
    public class LastOpID
    {
        /// <summary>
        /// Following the rule below, a clear-screen packet id of 120 and page-last ids of 95 and
        /// 130 give lstOpid = 130.
        /// </summary>
        public int lstOpid { get; set; }//最后操作id
        //lstOpid 的计算规则是，取 清屏操作数据包的 id 和每页最后操作的 id 的最大值
        //两边id相同数据才不重叠
    }
    public class LocalDrawBottom
    {
        /// <summary>
        /// drawBottom is 0 until assigned.
        /// </summary>
        public int drawBottom { get; set; }//最后1页的底部位置

    }
    /// <summary>
    /// 进入课堂的返回数据
    /// </summary>
    public class EnterRoomResp
    {
        public string token;
        public string lessonName;
        public int lessonSubject;
        public string teacherFamilyName;
    }

    //免费课
    public class FreeClassBalance
    {
        /// <summary>
        /// 帮扶班老师Id和联系次数
        /// </summary>
        public List<BoundPeriod> boundPeriod;
        /// <summary>
        /// 标准课课包的等级和联系次数
        /// </summary>
        public List<standardClassPackagePeriod> standardClassPackagePeriod;
    }
    /// <summary>
    /// 帮扶班老师Id和联系次数
    /// </summary>
    public class BoundPeriod
    {
        public string teacherId;
        /// <summary>
        /// value is 0 unless set.
        /// </summary>
        public int value;
    }
    /// <summary>
    ///  标准课课包的等级和联系次数
    /// </summary>
    public class standardClassPackagePeriod
    {
        /// <summary>
        /// 课包等级
        /// </summary>
        public int level;
        /// <summary>
        /// 课包剩余数量
        /// </summary>
        public int value;
    }
    //剩余课消
    public class PaymentsAssetsBrief
    {
        /// <summary>
        /// Every count here defaults to 0 when not set, so a missing figure reads the same as an
        /// empty balance.
        /// </summary>
        public int fee;      //[非必选]
        public int studyBean; //学豆余额
        public int credit;   //煎蛋余额
        public int usedCredit; //已用煎蛋
        public int expiredCredit; //过期煎蛋
        public int remainValue;//剩余课时数
        /// <summary>
        /// This list stays null when it is not set.
        /// </summary>
        public List<stustandardClassPackagePeriod> standardClassPackagePeriod;
        public int otherRemainPeriod; //其他课剩余课时
        public int freezeOtherRemainPeriod; //其他课冻结课时
    }
    public class stustandardClassPackagePeriod
    {
        /// <summary>
        /// 课包等级
        /// </summary>
        public int level;
        /// <summary>
        /// 课包剩余数量
        /// </summary>
        public int value;
        /// <summary>
        /// 课包可用冻结数量
        /// </summary>
        public int freezeValue;
    }
}
