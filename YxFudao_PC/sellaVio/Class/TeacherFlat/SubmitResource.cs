/*
 * Plain records: a resource id with its status, and the fields sent when submitting a resource.
 */
namespace sellaVio.Class.TeacherFlat
{
    public class ResourceRepository
    {
        public string id;
        public int status;
    }


    public class SubmitResource
    {
        public int type;
        public string fileType;
        public string url;
        public string title;
        public int subject;
        public int grade;

    }
}
