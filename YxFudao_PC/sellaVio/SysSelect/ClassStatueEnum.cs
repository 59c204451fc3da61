/*
 * Records which system a class is running in: old, new, or none.
 */
namespace sellaVio.SysSelect
{
    public enum ClassStatueEnum
    {
        OldSysInClass,
        NewSysInClass,
        NoneInClass // 未知
    }
}
