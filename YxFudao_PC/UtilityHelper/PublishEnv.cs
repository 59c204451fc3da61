/*
 * Publishing environment; Description names them production and test.
 */
using System.ComponentModel;

namespace YxFudao_PC.UtilityHelper
{
    public enum PublishEnv
    {
        [Description("production")]
        Pro,
        [Description("test")]
        Test
    }

}
