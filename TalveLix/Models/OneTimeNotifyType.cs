/*
 * Kinds of one-time notices, numbered from 1 with no zero member.
 */
namespace TalveLix.Models
{
	public enum OneTimeNotifyType{
		EXCHANGE_FEE_TO_PERIOD = 1,
		CLASS_APPOINTMENT_RULE = 2,
		CLASS_RULE = 3
	}
}
