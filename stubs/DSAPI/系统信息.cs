// Stand-in for DSAPI.系统信息 (system-information helper of the DSAPI utility library): 当前程序是否以管理员身份运行
// tells whether the running program has administrator rights (on Mono/Linux: runs as root).
using System.Security.Principal;

namespace DSAPI
{
    public static class 系统信息
    {
        public static bool 当前程序是否以管理员身份运行()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
