/*
 * Teacher one-time notice kinds; class rules is the only one.
 */
namespace TalveLix.Models
{
	public enum TeacherOneTimeNotifyType{
		CLASS_RULE = 1
	}
}
