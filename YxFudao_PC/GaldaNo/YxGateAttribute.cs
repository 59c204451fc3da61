// Stands in for the missing YxGateAttribute of GaldaNo (written from GateCommand: the length of
// the gate frame header).
namespace YxFudao_PC.GaldaNo
{
    /// <summary>
    /// Constants of the gate frame: service (1 byte), group (1), type (2), body length (4).
    /// </summary>
    class YxGateAttribute
    {
        public const int CMD_HEAD_LENGTH = 8;
    }
}
