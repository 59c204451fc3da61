using sellaVio.Class.Fudao;

namespace sellaVio.Class.Fudao
{ 
    public class CourseExtenInfo
    {
        public int code = -1;   //{code:错误码,msg='错误信息',data:{}}
        public string msg = "";
        public ExtenInfo data;
    }

    public class ExtenInfo
    {

        /*
        data	开课后5分钟内：
        {"student"："phone jwt token", "teacher":"phone jwt token"} 
        开课5分钟后：
        {"student"："phone jwt token", "teacher":"phone jwt token", "studentName":"学生姓名", "studentFamilyName":"学生家长姓名", "teacherName":"老师姓名"}
        */

        public string student;    //学生jwttoken  
        public string teacher;    //老师jwttoken
        /// <summary>
        /// The server's field set grows after the first five minutes of class, so the names may be
        /// null early on.
        /// </summary>
        public string studentName;      //学生姓名   //接口要求这三个字段都为string才不会存在code和msg字段。。。。
        public string studentFamilyName;
        public string teacherName;
        public string teacherFamilyName;
        public bool needPayDoudou; //是否要扣豆豆
        /// <summary>
        /// Seconds. A 45-minute class gives 2700.
        /// </summary>
        public int totalTime;    //课堂开始的时间总长度，单位秒，例如45分钟录播课，totalTime 是45*60 = 2700
    }
}
