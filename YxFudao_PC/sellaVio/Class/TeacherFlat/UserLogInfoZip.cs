namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// Metadata for an uploaded log archive.
    /// </summary>
    public class UserLogInfoZip
    {
        public string userType;//用户类型
        public string logUrl;//log文件对应的上传路径
        public string userName;//用户眼中的username
        public string loginName; //代码中的username
        public string logFileName;//本地日志文件名 全路径
        public string logTime;
    }

    /// <summary>
    /// Client environment sent with a report.
    /// </summary>
    public class SystemInfoReport
    {
        public long loginTime;//登录时间
        public string systemVersion;//系统Window类型，如XP或win7
        public string deviceName;//供应商
        public string networkType;//网络类型
        public string mac;// 用户的MAC地址
        public string model;//机器型号
        public string appVersion;//程序的版本号
        public string userType;//用户属于教师端，还是学生端
        public string loginName;//编写代码中的用的的唯一ID
        public string classType;//课堂类型
        public string location;//用户本地IP地址
    }
}
