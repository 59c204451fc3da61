/*
 * Account roles: teacher, student and parent take 1 to 3, while consultant and planner sit apart
 * at 11 and 12.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum UserType
    {
        //老师
        [Description("老师")]
        Teacher = 1,
        //学生
        [Description("学生")]
        Student = 2,
        //家长
        [Description("家长")]
        Parent = 3,

        [Description("咨询师")]
        Consultan = 11,

        [Description("规划师")]
        Planner = 12
    }
}
