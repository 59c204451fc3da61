/*
 * Carries one teacher's online status number from the server.
 */
namespace sellaVio.Class.TeacherFlat
{
    public class OnlineStatusTeacher
    {
        //0未连接，2连接
        public int onlineStatus;
    }
}
