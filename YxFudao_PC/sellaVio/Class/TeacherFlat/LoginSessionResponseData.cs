/*
 * Holds the login reply and derives display values from whichever profile came back, the teacher
 * profile first and then the other one; each derived string turns null into an empty string.
 */
namespace sellaVio.Class.TeacherFlat
{
    public class LoginSessionResponseData
    {
        public int code;
        public string id;
        public string sid;
        public string username;
        public UserType uType_ADD;
        public string SID
        {
            get
            {
                // Hands out an empty string instead of null.
                if(string.IsNullOrEmpty(sid))
                {
                    return "";
                }
                return sid;
            }
        }
        //以下两个为用户真实信息
        public BasicInfo_Teacher teacherBasic;
        public BasicInfo_Be beBasic;

        public string Avatar_ADD
        {
            get
            {
                string res = "";
                if(teacherBasic!=null)
                {
                    res = teacherBasic.avatar;
                }
                else if(beBasic!=null)
                {
                    res = beBasic.avatar;
                }
                if(res==null)
                {
                    res = "";
                }
                return res;
            }

        }

        public string RealName_ADD
        {
            get
            {
                string RealName = "";
                if (teacherBasic != null)
                {
                    // Uses familyName followed by givenName, with no separator, only when both are
                    // non-empty, e.g. family X and given Y give XY; if either is missing it falls
                    // back to name.
                    if (string.IsNullOrEmpty(teacherBasic.familyName) || string.IsNullOrEmpty(teacherBasic.givenName))
                    {
                        RealName = teacherBasic.name;
                    }
                    else
                    {
                        RealName = teacherBasic.familyName + teacherBasic.givenName;
                    }
                }
                else if (beBasic != null)
                {
                    RealName = beBasic.name;
                }
                if (RealName == null)
                {
                    RealName = "";
                }
                return RealName;
            }
        }

    }
}
