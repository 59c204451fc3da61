/*
 * Greeting payload with the app version; deviceType defaults to 3.
 */
namespace sellaVio.Class.TeacherFlat
{
    public class SayHiData
    {
        public string appVersion;
        public int deviceType = 3;
    }
}
