// Stands in for the missing FudaoUserInfoImpl (written from its caller FrmLogin, which hands it to
// the classroom core in LorroRo.Init): the core reads the signed-in user through it.
using FenvaTix.Core;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC
{
    /// <summary>
    /// The core's view of the signed-in user, read from Global at each call (so it follows a
    /// new login and the current lesson).
    /// </summary>
    public class FudaoUserInfoImpl : UserInfo
    {
        /// <summary>The login token (LoginSessionResponseData.token).</summary>
        public string GetUserToken()
        {
            return Global.g_token;
        }

        public string GetUsername()
        {
            return Global.g_userName;
        }

        /// <summary>The user's real name from the basic info of the login.</summary>
        public string GetUserRealName()
        {
            return Global.g_familyname;
        }

        /// <summary>Teacher and student as such; a parent is Other.</summary>
        public UserTypeCore GetUserType()
        {
            switch (Global.utype)
            {
                case UserType.teacher:
                    return UserTypeCore.Teacher;
                case UserType.student:
                    return UserTypeCore.Student;
                default:
                    return UserTypeCore.Other;
            }
        }

        /// <summary>The token of the lesson being entered (GET /v1/classroom/token).</summary>
        public string GetLessonKey()
        {
            return Global.g_lessonToken;
        }
    }
}
