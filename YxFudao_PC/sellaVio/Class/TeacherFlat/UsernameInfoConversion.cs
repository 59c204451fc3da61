/*
 * Maps a username to profile fields; ShowName returns displayName for teachers and name for
 * everyone else.
 */
namespace sellaVio.Class.TeacherFlat
{
    public class UsernameInfoConversion
    {
        public string username;
        public string id;
        public string avatar;
        public string realname;
        public string displayName;
        public string name;
        public string familyName;

        public UserType requestType;
        public string ShowName
        {
            get
            {
                if(requestType == UserType.teacher)
                {
                    // A null displayName is replaced by an empty string in the field itself, so
                    // the read has a side effect; the non-teacher branch can still return null.
                    if(string.IsNullOrEmpty(displayName))
                    {
                        displayName = "";
                    }
                    return displayName;
                }
                return name;
            }
        }
    }
}
