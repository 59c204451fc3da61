/*
 * Plain record of a student's profile, grade and payment phase, plus the name and phone of the
 * assigned manager.
 */
namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// 学员基本信息
    /// </summary>
    public class StuBasicInfo
    {
        public string id;
        public string name;
        public string avatar;
        public string schoolName;
        public string grade;
        public int paymentPhase;
        public int managerType;//管理员类型 0:咨询师,1:班主任 
        public string managerName;
        public string managerPhone;
    }
}
