using System.IO;
using System.Reflection;
using FenvaTix.Core.CoreApi;
using Xunit;
using YxFudao_PC;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao.Tests
{
    // What the program keeps of a secret on the user's disk: the cipher helpers and the remembered password in User.ini.
    public class StoredSecretsTests
    {
        [Fact]
        public void Utility_TheSameTextEncryptsToAnotherCipherTextEachTime_AndDecryptsBack()
        {
            string first = Utility.Encrypt("student123"), second = Utility.Encrypt("student123");
            Assert.NotEqual(first, second); // a fixed key and IV give the same cipher text every time
            Assert.Equal("student123", Utility.Decrypt(first));
            Assert.Equal("student123", Utility.Decrypt(second));
        }

        [Fact]
        public void CoreUtility_TheSameTextEncryptsToAnotherCipherTextEachTime_AndDecryptsBack()
        {
            string first = ValvadorUtility.Encrypt("student123"), second = ValvadorUtility.Encrypt("student123");
            Assert.NotEqual(first, second);
            Assert.Equal("student123", ValvadorUtility.Decrypt(first));
            Assert.Equal("student123", ValvadorUtility.Decrypt(second));
        }

        [Fact]
        public void UserFile_TheRememberedPasswordIsNotKeptInPlainText_AndTheStartStillReadsItBack()
        {
            // the start (Global.Init) reads the whole user file back into Global: what it sets is put back after
            bool guide = Global.b_NeedShowGuide, rem = Global.b_remPwd, auto = Global.b_autoLogin;
            string pwd = Global.g_loginPwd, name = Global.g_loginName, user = Global.g_userName, subject = Global.g_subject, type = Global.g_type, rollback = Global.g_rollback;
            UserType role = Global.utype;
            string file = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "User.ini");
            MethodInfo start = typeof(Global).GetMethod("InitAutologAndRememberPwdFromFile", BindingFlags.Static | BindingFlags.NonPublic);
            try
            {
                Global.b_remPwd = true; Global.b_autoLogin = false; Global.g_loginPwd = "student123"; // 记住密码, then the program exits
                Global.SaveUserDataWhenExit();
                Assert.DoesNotContain("student123", File.ReadAllText(file));
                Global.g_loginPwd = null;
                start.Invoke(null, null);
                Assert.Equal("student123", Global.g_loginPwd);
                Utility.WriteIniData("User", "password", "student123", file); // as an earlier version kept it
                Global.g_loginPwd = null;
                start.Invoke(null, null);
                Assert.Equal("student123", Global.g_loginPwd);
                Global.b_remPwd = false;
                Global.SaveUserDataWhenExit();
            }
            finally
            {
                Global.b_NeedShowGuide = guide; Global.b_remPwd = rem; Global.b_autoLogin = auto; Global.utype = role;
                Global.g_loginPwd = pwd; Global.g_loginName = name; Global.g_userName = user; Global.g_subject = subject; Global.g_type = type; Global.g_rollback = rollback;
            }
        }
    }
}
