namespace sellaVio
{
    //学生关注老师信息
    public class FollowerInfo
    {
        //关注的用户ID
        public string id;
        //关注的用户类型(1-user，2-FD用户, 3-普通微信用户, 4-FD老师用户）
        public int type;
        //姓名
        public string name;
        //手机号
        public string phone;
        //用户账号ID，暂时为手机号，之前预留做扩展
        public string username;
    }
}
