namespace YxFudao_PC.SynerelApi
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 资产简介
    /// </summary>
    public class AssetBrief
    {
        /// <summary>
        /// 账户余额（分）
        /// </summary>
        public int fee;
        /// <summary>
        /// 学习豆
        /// </summary>
        public int studyBean;
        /// <summary>
        /// 信用点
        /// </summary>
        public int credit;
        /// <summary>
        /// 已使用信用点
        /// </summary>
        public int usedCredit;
        /// <summary>
        /// 已过期信用点
        /// </summary>
        public int expiredCredit;
    }

    public class TakeOperatioResult
    {
        /// <summary>
        /// 任务Id
        /// </summary>
        public string taskId;
        /// <summary>
        /// 完成状态（0 未完成；1 已完成
        /// </summary>
        public int operation;
        /// <summary>
        /// 节目名称
        /// </summary>
        public string stageName;

        /// <summary>
        /// 奖励学习豆
        /// </summary>
        public int rewardNum;
    }

    public class TakeClassOperationResult
    {
        /// <summary>每日可获得的信用点数量</summary>
        public int dailyCredits;
        /// <summary>每日可获得的课次数量</summary>
        public int dailyPeriods;
    }

    public class StuLearnInfo
    {
        /// <summary>
        /// 类型(1课后做题;2自息做题;3直播课,4录播课)
        /// </summary>
        public int type;
        public long duration;
    }

    public class StuLearnInfoResult
    {
        public string id ;
    }

    public class TodayCreditInfoItem
    {
        public string taskId;
        public int operation;
        public string desc;
        public int count;
        public int creditSum;
    }

    public class TodayCreditInfoText
    {
        public int hour;
        public int hourCredit;
        public int prais;
        public int praisCredit;
        public int reward;
        public int rewardCrdit;
        public int judge;
        public int judgeCredit;
    }

    /// <summary>
    /// 课后作业-账户-豆豆
    /// </summary>
    public class AccountDoudouDataRequestParam
    {
        /// <summary>
        /// 开始
        /// </summary>
        public int start;

        /// <summary>
        /// 条目数量
        /// </summary>
        public int limit;

        /// <summary>
        /// 总量
        /// </summary>
        public int total;

        /// <summary>
        /// 剩余值
        /// </summary>
        public int remainValue;

        /// <summary>
        /// 豆豆实体对象列表
        /// </summary>
        public List<AccountDoudourecords> records = new List<AccountDoudourecords>();

        /// <summary>
        /// Unlike the two-argument constructor, this one applies no defaults, so start and limit
        /// stay 0. With limit 0, HasQueryAll is false even for an empty records list, because 0
        /// &lt; 0 fails.
        /// </summary>
        public AccountDoudouDataRequestParam()
        {
        }

        /// <summary>
        /// A start below 0 becomes 0 and a limit below 1 becomes 20. Example: (-1, 0) gives start 0
        /// and limit 20.
        /// </summary>
        public AccountDoudouDataRequestParam(int st, int lt)
        {
            this.start = st;
            if (start < 0)
            {
                this.start = 0;
            }

            this.limit = lt;
            if (limit < 1)
            {
                this.limit = 20;
            }
        }

        /// <summary>
        /// 是否还有数据可以查询
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                // True once a page holds fewer records than limit, meaning the last page has been
                // read. With limit 20, 7 records give true and exactly 20 give false, so one more
                // short page is needed to end. A null list gives false.
                if (this.records != null && this.records.Count < this.limit)
                {
                    return true;
                }

                return false;
            }
        }
    }

    /// <summary>
    /// 课后作业-账户-豆豆（豆豆账户记录）
    /// </summary>
    public class AccountDoudourecords
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string remark;

        /// <summary>
        /// 值变化量
        /// </summary>
        public int amount;

        /// <summary>
        /// 时间戳
        /// </summary>
        public long time;
    }

    /// <summary>
    /// 课后作业-账户-课时
    /// </summary>
    public class AccountClasstDataRequestParam
    {
        /// <summary>
        /// 开始
        /// </summary>
        public int start;

        /// <summary>
        /// 条目数量
        /// </summary>
        public int limit;

        /// <summary>
        /// 总量
        /// </summary>
        public int total;

        /// <summary>
        /// 剩余值
        /// </summary>
        public int remainValue;

        /// <summary>
        /// 标准课包课时
        /// </summary>
        public List<StandardClassPackage> standardClassPackagePeriod = new List<StandardClassPackage>();

        /// <summary>
        /// 老师课时
        /// </summary>
        public List<TeacherClass> teacherClass = new List<TeacherClass>();

        /// <summary>
        /// 教师绑定时长
        /// </summary>
        public int otherRemainPeriod;

        /// <summary>
        /// 冻结的绑定时长(单位：分)
        /// </summary>
        public int freezeOtherRemainPeriod;

        /// <summary>
        /// 课时账户记录
        /// </summary>
        public List<AccountClassrecords> records = new List<AccountClassrecords>();

        /// <summary>
        /// Same clamping as the other account requests: a negative start becomes 0 and a limit
        /// below 1 becomes 20.
        /// </summary>
        public AccountClasstDataRequestParam(int st, int lt)
        {
            this.start = st;
            if (start < 0)
            {
                this.start = 0;
            }

            this.limit = lt;
            if (limit < 1)
            {
                this.limit =  20;
            }
        }

        /// <summary>
        /// 是否还有数据可以查询
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                // Looks only at records. standardClassPackagePeriod and teacherClass play no part
                // in deciding whether the last page was reached.
                if (this.records != null && this.records.Count < this.limit)
                {
                    return true;
                }

                return false;
            }
        }
    }

    /// <summary>
    /// 标准课包课时
    /// </summary>
    public class StandardClassPackage
    {
        /// <summary>
        /// 标准课包课时级别
        /// </summary>
        public int level;

        /// <summary>
        /// 标准课包课时数
        /// </summary>
        public int remainValue;

        /// <summary>
        /// 锁定课包课时数
        /// </summary>
        public int freezeValue;

        /// <summary>
        /// 退款课包课时数
        /// </summary>
        public int afterSale;

        /// <summary>
        /// 赠领课包课时数
        /// </summary>
        public int freeValue;
    }

    /// <summary>
    /// 老师课时
    /// </summary>
    public class TeacherClass
    {
        /// <summary>
        /// 课时数
        /// </summary>
        public int value;

        /// <summary>
        /// 冻结数
        /// </summary>
        public int freezeValue;

        /// <summary>售后数</summary>
        public int afterSale;

        /// <summary>
        /// 课时级别
        /// </summary>
        public int level;
    }

    /// <summary>
    /// 课后作业-账户-课时(课时账户记录)
    /// </summary>
    public class AccountClassrecords
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string remark;

        /// <summary>
        /// 值变化量
        /// </summary>
        public int amount;

        /// <summary>
        /// 时间戳
        /// </summary>
        public long time;
    }

    /// <summary>
    /// 课后作业-账户-资金
    /// </summary>
    public class AccountFeesDataRequestParam
    {
        /// <summary>
        /// 开始
        /// </summary>
        public int start;

        /// <summary>
        /// 条目数量
        /// </summary>
        public int limit;

        /// <summary>
        /// 总量
        /// </summary>
        public int total;

        /// <summary>
        /// 剩余值
        /// </summary>
        public int remainValue;

        /// <summary>
        /// 资金账户对象
        /// </summary>
        public List<AccountFeesrecords> records = new List<AccountFeesrecords>();

        /// <summary>
        /// Clamps start to at least 0 and replaces a limit below 1 with 20. Example: (5, -3) gives
        /// start 5 and limit 20.
        /// </summary>
        public AccountFeesDataRequestParam(int st, int lt)
        {
            this.start = st;
            if (start < 0)
            {
                this.start = 0;
            }

            this.limit =lt;
            if (limit < 1)
            {
                this.limit =  20;
            }
        }

        /// <summary>
        /// 是否还有数据可以查询
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                // Reports the last page when fewer records than limit came back. A null records
                // list gives false.
                if (this.records != null && this.records.Count < this.limit)
                {
                    return true;
                }

                return false;
            }
        }
    }

    /// <summary>
    /// 课后作业-账户-资金（资金账户记录）
    /// </summary>
    public class AccountFeesrecords
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string remark;

        /// <summary>
        /// 值变化量
        /// </summary>
        public int amount;

        /// <summary>
        /// 时间戳
        /// </summary>
        public long time;
    }

    /// <summary>
    /// 课后作业-账户-信用点
    /// </summary>
    public class AccountCreditDataRequestParam
    {
        /// <summary>
        /// 开始
        /// </summary>
        public int start;

        /// <summary>
        /// 条目数量
        /// </summary>
        public int limit;

        /// <summary>
        /// 总量
        /// </summary>
        public int total;

        /// <summary>
        /// 剩余值
        /// </summary>
        public int remainValue;

        /// <summary>
        /// 资金账户记录对象列表
        /// </summary>
        public List<AccountCreditrecords> records = new List<AccountCreditrecords>();

        /// <summary>
        /// Same clamping: a negative start becomes 0 and a limit of 0 or less becomes 20.
        /// </summary>
        public AccountCreditDataRequestParam(int st, int lt)
        {
            this.start = st;
            if (start < 0)
            {
                this.start = 0;
            }

            this.limit = lt;
            if (limit < 1)
            {
                this.limit = 20;
            }
        }

        /// <summary>
        /// 是否还有数据可以查询
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                // Same last-page rule as the other account requests. With limit 20, 19 records
                // give true and 20 give false.
                if (this.records != null && this.records.Count < this.limit)
                {
                    return true;
                }

                return false;
            }
        }
    }

    /// <summary>
    /// 课后作业-账户-信用点（资金账户记录）
    /// </summary>
    public class AccountCreditrecords
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string remark;

        /// <summary>
        /// 值变化量
        /// </summary>
        public int credit;

        /// <summary>
        /// 时间戳
        /// </summary>
        public long time;
    }

    public class EnterRoomResp
    {
        public string token;
        public string lessonName;
        public int lessonSubject;
        public string teacherFamilyName;
    }

    /// <summary>
    /// Both lists have no initializer and stay null until assigned, so check them before iterating.
    /// </summary>
    public class FreeClassBalance
    {
        public List<BoundPeriod> boundPeriod;
        public List<standardClassPackagePeriod> standardClassPackagePeriod;
    }

    public class BoundPeriod
    {
        public string teacherId;
        public int value;
    }
    
    public class standardClassPackagePeriod
    {
        public int level;
        public int value;
    }

    /// <summary>
    /// Carries the five AssetBrief members plus period balances. Its standardClassPackagePeriod
    /// list holds stustandardClassPackagePeriod, which adds freezeValue to level and value.
    /// </summary>
    public class PaymentsAssetsBrief
    {
        public int fee;
        public int studyBean;
        public int credit;
        public int usedCredit;
        public int expiredCredit;
        public int remainValue;
        public List<stustandardClassPackagePeriod> standardClassPackagePeriod;
        public int otherRemainPeriod;
        public int freezeOtherRemainPeriod;
    }

    public class stustandardClassPackagePeriod
    {
        public int level;
        public int value;
        public int freezeValue;
    }

    /// <summary>
    /// 教师的面对面状态
    /// </summary>
    public class TeacherVideoAuthority
    {
        /// <summary>
        /// 是否开启了面对面
        /// </summary>
        /// <value> true or false. </value>
        public bool isOpenVideo;

        /// <summary>
        /// 是否已经获得面对面授权
        /// </summary>
        /// <value> true or false. </value>
        public bool hasAuth;
    }

    /// <summary>
    /// 学生面对面状态和是否弹出窗口
    /// </summary>
    public class StudentVideoAuthority
    {
        /// <summary>
        /// 是否开启面对面
        /// </summary>
        /// <value> true or false .</value>
        public bool isOpenVideo;

        /// <summary>
        /// 是否已经获得面对面授权
        /// </summary>
        /// <value> true or false. </value>
        public bool hasAuth;

        /// <summary>
        /// 是否弹出面对面窗口
        /// </summary>
        /// <value> true or false .</value>
        public bool isPopWindow;
    }

    /// <summary>
    /// 滑块验证
    /// </summary>
    public class SliderCaptcha
    {

        /// <summary>
        /// 验证码Id
        /// </summary>
        /// <value> string. </value>
        public string captchaId;

        /// <summary>
        /// 原图
        /// </summary>
        /// <value> string. </value>
        public string originalImage;

        /// <summary>
        /// 切片图片
        /// </summary>
        /// <value> string. </value>
        public string jigsawImage;

        public int captchaText;
    }

    /// <summary>
    /// 一线多端鉴权接口信息
    /// </summary>
    public class confignations
    {
        /// <summary>
        /// 墙头草模式是否开启
        /// </summary>
        /// <value> true or false. </value>
        public bool status;
    }

    /// <summary>
    /// list stays null until it is assigned, so check it before iterating.
    /// </summary>
    public class NotifyMessageInbox
    {
        private List<NotifyMessageInboxItem> _list;
        /// <summary>
        /// 消息记录列表
        /// </summary>
        /// <value> List<NotifyMessageInboxItem>. </value>
        public List<NotifyMessageInboxItem> list
        {
            get
            {
                return this._list;
            }
            set
            {
                this._list = value;
            }
        }
    }

    public class NotifyMessageInboxItem
    {
        private string _id;
        private string _type;
        private string _creatorName;
        private string _title;
        private long _pushTime;
        private long _notifyHideTime;
        private long _read;
        /// <summary>
        /// 每一个通知的唯一标记
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        /// <summary>
        /// 大类型
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// 创建者的姓名
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string creatorName
        {
            get
            {
                return this._creatorName;
            }
            set
            {
                this._creatorName = value;
            }
        }
        /// <summary>
        /// 通知的标题
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }
        /// <summary>
        /// 推送时间
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long pushTime
        {
            get
            {
                return this._pushTime;
            }
            set
            {
                this._pushTime = value;
            }
        }
        /// <summary>
        /// 失效时间
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long notifyHideTime
        {
            get
            {
                return this._notifyHideTime;
            }
            set
            {
                this._notifyHideTime = value;
            }
        }
        /// <summary>
        /// 是否阅读
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long read
        {
            get
            {
                return this._read;
            }
            set
            {
                this._read = value;
            }
        }
    }

    /// <summary>
    /// 通知消息
    /// </summary>
    public class NotifyMessage
    {
        /// <summary>
        /// Times are strings here, while NotifyMessageInboxItem keeps pushTime as a long, so a
        /// value cannot be moved between the two without conversion.
        /// </summary>
        private string _createTime;
        private string _pushTime;
        private string _title;
        private string _content;
        private string _creatorName;

        /// <summary>
        /// 创建时间
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string createTime
        {
            get
            {
                return this._createTime;
            }
            set
            {
                this._createTime = value;
            }
        }
        /// <summary>
        /// 推送时间
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string pushTime
        {
            get
            {
                return this._pushTime;
            }
            set
            {
                this._pushTime = value;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }
        /// <summary>
        /// 内容
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }
        /// <summary>
        /// 创建者的名字
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string creatorName
        {
            get
            {
                return this._creatorName;
            }
            set
            {
                this._creatorName = value;
            }
        }
    }
}
