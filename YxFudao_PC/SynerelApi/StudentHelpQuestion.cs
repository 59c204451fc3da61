using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 学生疑问问题枚举
    /// </summary>
    public enum StudentHelpQuestion
    {
        /// <summary>
        /// 第一个问题
        /// </summary>
        [Description("1.我可以使用哪些设备上课呢？")]
        QUESTION1 = 0,

        /// <summary>
        /// 第二个问题
        /// </summary>
        [Description("2.我可以在哪些设备上看到我的课程回放？")]
        QUESTION2 = 1,

        /// <summary>
        /// 第三个问题
        /// </summary>
        [Description("3.上课前都需要做哪些准备呢？")]
        QUESTION3 = 2,

        /// <summary>
        /// 第四个问题
        /// </summary>
        [Description("4.老师说我的网络有问题怎么办？")]
        QUESTION4 = 3,

        /// <summary>
        /// 第五个问题
        /// </summary>
        [Description("5.我该怎么样测试我的耳机呢？")]
        QUESTION5 = 4
    }
}
