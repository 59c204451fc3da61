/*
 * Three ordered network quality levels: Good is 0, Mid is 1, Bad is 2.
 */
namespace CaldeTix.Component.CourseDetailInfo
{
    public enum NetStatus
    {
 	     Good,
         Mid,
         Bad 
    }
}
