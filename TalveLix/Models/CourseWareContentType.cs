/*
 * Two courseware content kinds: JSON as 1 and PIC as 2.
 */
namespace TalveLix.Models
{
    public enum CourseWareContentType
    {
        JSON = 1,
        PIC = 2
    }
    
}
