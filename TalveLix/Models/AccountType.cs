/*
 * Three account types with values 1 to 3; the default value 0 names none of them.
 */
namespace TalveLix.Models
{
    /// <summary>
    /// 账号类型
    /// </summary>
    public enum AccountType
    {
        pelrozo = 1,
        velvenix = 2,
        zaltano = 3
    }
}
