/*
 * Update-check enums: a response code with SUCCESS = 0 and FAIL = 1, and a publish environment
 * whose Description holds its text.
 */
using System.ComponentModel;

namespace sellaVio.Class.Update
{
    //  检查更新API的响应码为Success
    public enum UpdateApiError
    {
        SUCCESS = 0,
        FAIL = 1
    }

    //  测试还是正式发布
    public enum PublishEnv
    {
        [Description("production")]
        Pro,
        [Description("test")]
        Test
    }
}
