/*
 * Login request body: credentials, remember-me flag, user type and device type.
 */
namespace sellaVio.Class.TeacherFlat
{
    public class UserLoginSessionData
    {
        public string username;
        public string password;
        public bool rememberMe;
        public int userType;
        public int deviceType;
    }
}
