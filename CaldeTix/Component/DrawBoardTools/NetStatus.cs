/*
 * Same member names and values as the course-detail NetStatus, but a separate type, so moving
 * between them needs a cast.
 */
namespace CaldeTix.Component.DrawBoardTools
{
    public enum NetStatus
    {
 	     Good,
         Mid,
         Bad 
    }
}
