/*
 * Two plain field holders for a user's profile, one with teacher fields and one with fewer fields;
 * LoginSessionResponseData reads their avatar and name fields to build display values.
 */
namespace sellaVio.Class.TeacherFlat
{
    public class BasicInfo_Teacher
   {
        public string id;
        public string name;
        public string avatar;
        public string familyName;
        public string givenName;
        public int sex;
        public string QQ;
        public string birthday;
        public string locale;
    }

    public class BasicInfo_Be
    {
        public string avatar;
        public string name;
        public int sex;
        public int grade;
        public object locale;
        public string schoolName;
    }
}
